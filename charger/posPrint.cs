/*
 * Prints receipts through a PrintDocument by drawing text lines one under another. A caller sets
 * up state through one of the two printDetail overloads, which then call pd.Print. The PrintPage
 * handler reads that state and takes one of two paths: a list of staff work lines in small wrapped
 * text, or a receipt laid out from a DataForPrint using settings from printConfig.xml. The drawing
 * helpers share h as the running vertical position.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
namespace charger
{
    public class posPrint :IPrint 
    {
        PrintDocument pd;
        /// <summary>
        /// Page width, set from PageBounds.Width in PrintPage; printLine uses it to work out how
        /// many characters fit on a line.
        /// </summary>
        float width;
        /// <summary>
        /// Vertical offset of the next line. PrintPage resets it to 0, and each helper advances it
        /// by its font's line height after drawing.
        /// </summary>
        float h;
        DataForPrint record;
        PrintConfig pConfig;
        Customer cust;
        List<string> staffWorkDetail;
      
        public posPrint()
        {
            pd = new PrintDocument();
            pd.PrintPage += new PrintPageEventHandler(PrintPage);
            width = 0;
            h = 0;
            try
            {
                pConfig = PrintConfig.LoadConfig("printConfig.xml");
            }
            catch (Exception ex)
            {
                // A failed config load is rethrown with a prefix on its message, so constructing
                // posPrint fails when printConfig.xml can't be read.
                throw new Exception("读取打印配置失败" + ex.Message);
            }
          

        }

        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            SystemSet systemSet = new SystemSet();
            charger.BLL.ServiceKindBLL serviceKindBLL = new charger.BLL.ServiceKindBLL();
            ServiceKind ser = null;
            h = 0;

            // This is the staff work path. Every line goes through printLittleWordLine, and an
            // empty line gets 20 extra units of height because printLittleWordLine draws nothing
            // for an empty string.
            if (staffWorkDetail != null && staffWorkDetail.Count != 0)
            {
                for (int j = 0; j < staffWorkDetail.Count; j++)
                {
                    if (staffWorkDetail[j] == "")
                    {
                        h += 20.0F;
                    }
                    printLittleWordLine(staffWorkDetail[j], ev);
                }
                return;
            }
            if (systemSet.standardServiceId != 0)
            {
                ser = serviceKindBLL.FindServiceKindById(systemSet.standardServiceId);
            }
            // The header and footer options always come from the first config entry and overwrite
            // whatever the caller put in record, so the config needs at least one entry.
            record.Caption = pConfig.DataTypeList[0].caption;
            record.firstLine = pConfig.DataTypeList[0].firstLine;
            record.ShowCharger = pConfig.DataTypeList[0].showCharger;
            record.ShowTime = pConfig.DataTypeList[0].showTime;
            record.lastLine = pConfig.DataTypeList[0].lastLine;

            int x = ev.PageBounds.Left;
            int y = ev.MarginBounds.Top;
            width = (float)ev.PageBounds.Width;
            printBigWordLine("**************************", ev);
            printLine(" ", ev);
            if (record.Caption != null && record.Caption != "")//字符串为null或空时，不打印该行
            {
                printBigWordLine(record.Caption, ev);
            }
            printLine(" ", ev);
            if (record.firstLine != "" && record.firstLine != null)
            {
                printLine(record.firstLine, ev);
            }

            string str = "";
            if (record.isMember)
            {
                str = str + "会员卡号：" + record.cardNo;

            }
            printLine(str, ev);

            if (record.costkind == 1) //消费小票
            {
                printLine("服务项目\t价格\t钟数\t金额\t员工", ev);
                foreach (chargeInfoForPrint info in record.chargeInfo)
                {
                    string serviceName = info.serviceKindName;
                    // Names shorter than four characters get three ideographic spaces so the tab
                    // after them lines up with longer names.
                    if (serviceName.Length < 4)
                    {
                        serviceName += "\u3000\u3000\u3000";
                    }
                    string thisLine = serviceName + "\t" + info.price.ToString() + "\t"
                        + info.Number.ToString() + "\t" + info.money.ToString();
                    printLine(thisLine, ev);
                    printLine("技师:" + info.staff, ev);
                }
                printLine(" ", ev);
                printBigWordLine("本次消费：" + record.Money.ToString() + "元", ev);

                printLine(" ", ev);
                if (record.isMember)
                {
                    printLine("会员卡余额:" + cust.money.ToString() + "元", ev);

                    if (systemSet.standardServiceId != 0)
                    {
                        // Converts the balance into counts of the standard service, rounded down
                        // to the nearest half. A balance of 250 at price 60 gives floor(8.33) = 8,
                        // then 8 / 2 = 4; a balance of 270 gives 9 / 2 = 4.5.
                        double count = Math.Floor(cust.money / ser.price * 2) / 2.0F;

                        printLine("折合 " + ser.serviceKindName + " 钟数: "
                            + count.ToString(), ev);
                    }

                }


            }
            else if (record.costkind == 2)  //充值小票
            {

                printBigWordLine("------会员充值------", ev);
                printBigWordLine("充值金额:\t" + record.Money.ToString(), ev);
                printBigWordLine("会员卡余额:\t" + cust.money.ToString(), ev);
                if (systemSet.standardServiceId != 0)
                {
                    double count = Math.Floor(cust.money / ser.price * 2) / 2.0F;
                    printLine("折合 " + ser.serviceKindName + " 钟数: "
                        + count.ToString(), ev);
                }


            }
            else if (record.costkind == 3) //开卡小票
            {
                printBigWordLine("------新开会员------", ev);
                printLine("客户姓名:\t" + cust.customerName, ev);
                printBigWordLine("开户金额:\t" + record.Money.ToString() + "元", ev);
                // The gift amount is the balance minus the amount paid in; for example, a balance
                // of 1200 after opening with 1000 prints 200. This depends on cust holding the
                // balance after the opening credit.
                printBigWordLine("赠送金额:\t" + (cust.money - record.Money).ToString() + "元", ev);
                printBigWordLine("会员卡余额:\t" + cust.money.ToString(), ev);
                if (systemSet.standardServiceId != 0)
                {
                    double count = Math.Floor(cust.money / ser.price * 2) / 2.0F;
                    printLine("折合 " + ser.serviceKindName + " 钟数: "
                    + count.ToString(), ev);
                }

            }
            string caption;
            if (record.ShowCharger)
            {
                caption = "收银员：" + ThisUserRight.UserName + "\t";
                printLine(caption, ev);

            }
            if (record.ShowTime)
            {
                caption = DateTime.Now.ToString();
                printLine(caption, ev);
            }
            if (record.lastLine != "" && record.lastLine != null)
            {
                printLine(record.lastLine, ev);

            }
            printBigWordLine(" ", ev);
            printBigWordLine("**************************", ev);
        }

        private void printLine(string str, PrintPageEventArgs ev)
        {
            int strLength = str.Length;

            Font printFont = new Font("宋体", 7);
            // Characters per line assume each character is twice the font's point size wide. With
            // width 280, margin X 100 and the 7 pt font, (280 + 100 - 20) / 14 gives 25
            // characters.
            int width1 = (int)((width + ev.MarginBounds.X - 20) / (printFont.SizeInPoints * 2));

            // Long strings are cut into chunks of width1 characters, each drawn on its own line at
            // the left edge; strLength tracks the remaining length for the next Substring.
            while (str.Length > width1)
            {

                string partStr = str.Substring(0, width1);
                string nextStr = str.Substring(width1, strLength - width1);
                str = nextStr;

                ev.Graphics.DrawString(partStr, printFont, Brushes.Black, 0.0F, h);
                h += printFont.GetHeight(ev.Graphics);
                strLength -= width1;
            }
            ev.Graphics.DrawString(str, printFont, Brushes.Black, 0.0F, h);
            h += printFont.GetHeight(ev.Graphics);
            printFont.Dispose();
        }

        private void printBigWordLine(string str, PrintPageEventArgs ev)
        {
            Font printFont = new Font("宋体", 12);
            int width1 = (int)(width / (printFont.Size));
            ev.Graphics.DrawString(str, printFont, Brushes.Black, 0.0F, h);
            h += printFont.GetHeight(ev.Graphics);
            printFont.Dispose();
        }

        private void printLittleWordLine(string str, PrintPageEventArgs ev)
        {
            int strLength = str.Length;

            Font printFont = new Font("宋体", 7);
            // Wraps by display columns rather than characters, with 36 columns per line. A
            // character in the range IsChinese accepts counts as two columns, and any other
            // character counts as one.
            int width1 = 36;

            int count = 0;
            int startIndex = 0;
            for (int i = 0; i < str.Length; i++)
            {
                if (IsChinese(str.ToCharArray()[i]))
                {
                    count += 2;
                }
                else
                {
                    count += 1;
                }
                // A line ends at exactly 36 columns. It ends at 35 when the next character is
                // Chinese (which would make 37) or is the last character, so no line exceeds 36
                // columns.
                if ((count == width1 - 1 && ((i + 2 < str.Length && IsChinese(str.ToCharArray()[i + 1])) || (i + 2 == str.Length)))
                    || count == width1)
                {
                    string partStr = str.Substring(startIndex, i - startIndex + 1);

                    ev.Graphics.DrawString(partStr, printFont, Brushes.Black, 0.0F, h);
                    h += printFont.GetHeight(ev.Graphics);
                    startIndex = i + 1;
                    count = 0;
                }
                // Whatever remains when the loop reaches the last character is drawn as a final,
                // shorter line. An empty string draws nothing and leaves h unchanged.
                if (i == str.Length - 1 && startIndex != str.Length)
                {
                    string partStr = str.Substring(startIndex, i - startIndex + 1);
                    ev.Graphics.DrawString(partStr, printFont, Brushes.Black, 0.0F, h);
                    h += printFont.GetHeight(ev.Graphics);
                    startIndex = i + 1;
                    count = 0;
                }
            }
            printFont.Dispose();
        }

        public void printDetail(DataForPrint data)
        {
            try
            {
                record = data;
                // Clearing the staff list makes PrintPage take the receipt path even after an
                // earlier staff print.
                staffWorkDetail = null;
                if (record.isMember)
                {
                    charger.BLL.CustomerAdminBLL customerAdminBLL = new charger.BLL.CustomerAdminBLL();
                    // For members, the customer is the first result of the card number lookup;
                    // cust then supplies the balance and name for the receipt.
                    cust = customerAdminBLL.FindCustomerByCardNo(record.cardNo)[0];
                }

                // Print raises PrintPage, which reads record, cust and staffWorkDetail. Any
                // exception, including one from the lookup above, is shown in a message box
                // instead of being thrown.
                pd.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印失败，请检查打印机设置是否正确!" + ex.Message);
            }
        }
        public void printDetail(List<string> record)
        {
            try
            {
                staffWorkDetail = record;
                if (staffWorkDetail.Count != 0)
                {
                    pd.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印失败，请检查打印机设置是否正确!" + ex.Message);
            }
        }
        private bool IsChinese(char c)
        {
            // Only U+4E00 to U+9FA5 counts as Chinese; other CJK blocks and full-width punctuation
            // count as one column.
            if (c >= 0x4e00 && c <= 0x9fa5)
            {
                return true;
            }

            return false;
        }
    }
}
