// Stand-in for alarmClock.exe, the maker's separate reminder program (备忘) that charger starts from its working
// folder at start-up and from 操作▸备忘, and kills by name on exit. The original is not available. This window
// (alarmClockWindow.exe) is started by the native alarmClock.exe (alarmClock.cpp) and keeps a list of reminders
// (time + note) while it runs, showing each note when its time comes.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace alarmClock
{
    public class AlarmForm : Form
    {
        private DateTimePicker picker = new DateTimePicker();
        private TextBox note = new TextBox();
        private Button add = new Button();
        private ListBox list = new ListBox();
        private Timer timer = new Timer();

        public AlarmForm()
        {
            Text = "备忘";
            Font = new Font("宋体", 12f);
            ClientSize = new Size(360, 260);
            picker.Format = DateTimePickerFormat.Custom;
            picker.CustomFormat = "yyyy-MM-dd HH:mm";
            picker.SetBounds(10, 10, 200, 26);
            note.SetBounds(10, 45, 260, 26);
            add.Text = "添加";
            add.SetBounds(280, 44, 70, 28);
            add.Click += delegate { list.Items.Add(picker.Value.ToString("yyyy-MM-dd HH:mm") + " " + note.Text); note.Text = ""; };
            list.SetBounds(10, 80, 340, 170);
            Controls.AddRange(new Control[] { picker, note, add, list });
            timer.Interval = 10000;
            timer.Tick += delegate { Check(); };
            timer.Start();
        }

        private void Check()
        {
            for (int i = list.Items.Count - 1; i >= 0; i--)
            {
                string item = (string)list.Items[i];
                if (DateTime.Parse(item.Substring(0, 16)) <= DateTime.Now)
                {
                    list.Items.RemoveAt(i);
                    MessageBox.Show(item.Substring(17), "备忘");
                }
            }
        }

        [STAThread]
        static void Main()
        {
            Application.Run(new AlarmForm());
        }
    }
}
