/*
 * A quick-charge menu. The charge button opens batchChargeForm to choose a customer and amount,
 * deducts the amount from the balance, and saves the customer together with an UnRecordCharge
 * entry. It then reports the new balance, converted into standard units when the configured
 * standard service kind exists. Each charged card is appended to the public CardNo list, and the
 * record button opens UnRecordChargeRecord.
 */
namespace charger
{
    using charger.BLL;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class batchCharge : Form
    {
        private IContainer components;
        private Button buttonCharge;
        private Button buttonWriteRecord;
        private Button buttonExit;
        public List<string> CardNo;
        private CustomerAdminBLL customerBLL_;
        private ServiceKindBLL ServiceKindBLL_;
        private charger.BLL.CustomerKindBLL CustomerKindBLL_;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonCharge = new System.Windows.Forms.Button();
            this.buttonWriteRecord = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.buttonCharge.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.buttonCharge.Location = new System.Drawing.Point(34, 29);
            this.buttonCharge.Name = "buttonCharge";
            this.buttonCharge.Size = new System.Drawing.Size(157, 29);
            this.buttonCharge.TabIndex = 0;
            this.buttonCharge.Text = "收费";
            this.buttonCharge.UseVisualStyleBackColor = true;
            this.buttonCharge.Click += new System.EventHandler(this.buttonCharge_Click);
            this.buttonWriteRecord.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.buttonWriteRecord.Location = new System.Drawing.Point(34, 64);
            this.buttonWriteRecord.Name = "buttonWriteRecord";
            this.buttonWriteRecord.Size = new System.Drawing.Size(157, 29);
            this.buttonWriteRecord.TabIndex = 1;
            this.buttonWriteRecord.Text = "填写记录";
            this.buttonWriteRecord.UseVisualStyleBackColor = true;
            this.buttonWriteRecord.Click += new System.EventHandler(this.buttonWriteRecord_Click);
            this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonExit.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.buttonExit.Location = new System.Drawing.Point(34, 99);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(157, 29);
            this.buttonExit.TabIndex = 2;
            this.buttonExit.Text = "返回主窗口";
            this.buttonExit.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = this.buttonExit;
            base.ClientSize = new System.Drawing.Size(223, 153);
            base.Controls.Add(this.buttonExit);
            base.Controls.Add(this.buttonWriteRecord);
            base.Controls.Add(this.buttonCharge);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.Name = "batchCharge";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "快捷收费";
            base.ResumeLayout(false);
        }

        public batchCharge()
        {
            this.InitializeComponent();
            this.ServiceKindBLL_ = new ServiceKindBLL();
            this.customerBLL_ = new CustomerAdminBLL();
            this.CustomerKindBLL_ = new charger.BLL.CustomerKindBLL();
            this.CardNo = new List<string>();
        }

        private void buttonCharge_Click(object sender, EventArgs e)
        {
            batchChargeForm form = new batchChargeForm();
            if (form.ShowDialog() == DialogResult.OK)
            {
                // A card that fails IsCardUsable is refused before the balance is compared with
                // the amount.
                if (!form.IsCardUsable())
                {
                    MessageBox.Show("该卡已挂失");
                }
                else if (form.customer.money >= form.GetMoney())
                {
                    // The in-memory balance is lowered before the save inside the try, so if the
                    // save throws, only the catch message reports it.
                    form.customer.money -= form.GetMoney();
                    try
                    {
                        // The entry holds card number, amount, current time and the logged-in user
                        // name, and is saved in the same call as the updated customer.
                        UnRecordCharge record = new UnRecordCharge(form.customer.cardNo, form.GetMoney(), DateTime.Now, ThisUserRight.UserName);
                        this.customerBLL_.ModifyCustomerInfo(form.customer, record);
                        string text = "收费 " + form.GetMoney().ToString() + "元 账户余额为 " + form.customer.money.ToString() + "元";
                        SystemSet set = new SystemSet();
                        // SystemSet is created for each charge to read the standard service id; if
                        // no kind matches, the message shows only the amount and balance.
                        ServiceKind kind = this.ServiceKindBLL_.FindServiceKindById(set.standardServiceId);
                        charger.CustomerKind customerKind = this.CustomerKindBLL_.FindCustomerKindByKindId(form.customer.customerKindId);
                        if (kind != null)
                        {
                            string standardNumber;
                            if (customerKind != null)
                            {
                                // Units are balance / (price × agio / 100), truncated to a half: a
                                // balance of 130, price 50 and agio 80 give 260 / 40 = 6.5,
                                // truncated to 6, then / 2 = 3.
                                standardNumber = ((int)((form.customer.money * 2.0) / (kind.price * (customerKind.agio / 100.0))) / 2.0).ToString();
                            }
                            else
                            {
                                // Without a customer kind no agio applies: a balance of 130 and
                                // price 50 give 260 / 50 = 5.2, truncated to 5, so 2.5.
                                standardNumber = ((int)((form.customer.money * 2.0) / kind.price) / 2.0).ToString();
                            }
                            text = text + "折合标准钟数 " + standardNumber;
                        }
                        // Reached only after ModifyCustomerInfo returns, so CardNo lists cards
                        // whose charge was saved while this form was open.
                        this.CardNo.Add(form.customer.cardNo);
                        MessageBox.Show(text);
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show("操作失败" + exception.Message);
                    }
                }
                else
                {
                    MessageBox.Show("账户余额不足");
                }
            }
        }

        private void buttonWriteRecord_Click(object sender, EventArgs e)
        {
            // Opens a separate modal dialog; nothing from it is read back here.
            UnRecordChargeRecord record = new UnRecordChargeRecord();
            record.ShowDialog();
        }
    }
}
