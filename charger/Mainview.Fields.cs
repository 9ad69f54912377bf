/*
 * Holds the state of the main window's partial class: the Windows Forms controls and components,
 * references to business-layer objects, a string constant, two user32 hot-key imports and the
 * Dispose override that frees the component container. Every field is private, so only Mainview's
 * own members read or assign them. The reference fields have no initializers, so each stays null
 * until the class assigns it. Hot keys go through the two imports, which must be called in pairs
 * with the same window handle and id. Disposal frees the component container before the base Form
 * tears down the window and its child controls.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using System.Management;
using charger.BLL;
using charger.Model;


//数据通讯
using System.Threading;
using System.Net.Sockets;

//读取配置
using charger.util;

namespace charger
{
    public partial class Mainview : Form {
        /// <summary>
        /// Because this is a const, the compiler copies its text into every place that reads it, so
        /// a change takes effect only after those places are recompiled.
        /// </summary>
        private const string UsefulTime = "2011-12-1";

        /// <summary>
        /// Container for non-control components; Dispose below releases it, and anything not added
        /// to it or to the form's control tree is not released by that override.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// From here down, the control, menu and column fields are plain references with no
        /// initializer; using one before it is assigned throws NullReferenceException.
        /// </summary>
        private MenuStrip menuStrip;
        private ToolStripMenuItem systemToolStripMenuItem;
        private ToolStripMenuItem ToolStripMenuItemLogin;
        private ToolStripMenuItem ToolStripMenuItemOperation;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem ToolStripMenuItemExitLogin;
        private ToolStripMenuItem ToolStripMenuItemExit;
        private TabToolStrip toolStrip;
        private ToolStripButton toolStripButtonQuit;
        private ToolStripButton toolStripButtonLogin;
        private ToolStripButton toolStripButtonNewUser;
        private ToolStripButton toolStripButtonAdd;
        private ToolStripButton toolStripButtonMembercharge;
        private ToolStripButton toolStripButtonFind;
        /// <summary>
        /// One of three ListView fields; which ColumnHeader belongs to which list is fixed where
        /// the columns are added, not by the order of these declarations.
        /// </summary>
        private ListView CustomerListView;
        private ToolStripMenuItem instructionToolStripMenuItem;
        private ColumnHeader columnName;
        private ColumnHeader columnMoney;
        private ColumnHeader columnScore;
        private ColumnHeader columnCardNo;
        private StatusStrip statusStrip;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem DeleteCustomerToolStripMenuItem;
        private ToolStripMenuItem LookRecordToolStripMenuItem;
        private ToolStripMenuItem ExitSystemToolStripMenuItem;
        private ToolStripMenuItem ToolStripMenuItemLookUp;
        private ToolStripMenuItem BusinessStateToolStripMenuItem;
        private ColumnHeader columnState;
        private TextBox TextInfo;
        private ToolStripMenuItem LookInfoToolStripMenuItem;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private ToolStripMenuItem MenuItemModify;
        private ToolStripButton toolStripButtonCharge;
        private ToolStripButton toolStripButtonSystemSet;
        private ToolStripButton toolStripButtonAdmin;
        private ToolStripMenuItem ProvisionalChargeToolStripMenuItem;
        private ToolStripMenuItem StaffWorkStateToolStripMenuItem;
        private ToolStripButton batchtoolStripButton;
        /// <summary>
        /// A NotifyIcon shows in the notification area while Visible is true; if it is not disposed
        /// or hidden before exit, its icon can linger until the pointer passes over it.
        /// </summary>
        private NotifyIcon notifyIcon;
        private ContextMenuStrip notifyIconContextMenuStrip;
        private ToolStripMenuItem MaxToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem ToolStripMenuItemAbout;
        private ToolStripButton ChangeCardToolStripButton;
        private ToolStripButton toolStripButtonExpenseRecord;
        private ToolStripMenuItem ExpenseRecordToolStripMenuItem;
        private ColumnHeader columnUsefulLife;
        private Label label1;
        private Label label2;
        private ListView listViewService;
        private ColumnHeader columnSerial;
        private ListView listViewStaffState;
        private ColumnHeader columnStaffId;
        private ColumnHeader columnStaffName;
        private ColumnHeader columnStaffState;
        private ColumnHeader StaffName;
        private ColumnHeader columnTimeStart;
        private ColumnHeader columnTimeEnd;
        private ColumnHeader Service;
        private ColumnHeader TimeStart;
        private ColumnHeader TimeEnd;
        private Button BtnTrunWork;
        /// <summary>
        /// A ContextMenuStrip appears only when assigned to a control's ContextMenuStrip property
        /// or shown explicitly; declaring it here does neither.
        /// </summary>
        private ContextMenuStrip contextMenuStripForStaffStateList;
        private ToolStripMenuItem FinshWorkToolStripMenuItem;
        private ToolStripMenuItem restToolStripMenuItem;
        private ToolStripMenuItem UnRestToolStripMenuItem;
        private ContextMenuStrip contextMenuStripForServiceState;
        private ToolStripMenuItem SerialChargeToolStripMenuItem;
        private ToolStripMenuItem recordChargeToolStripMenuItem;
        private ToolStripMenuItem AddServiceToolStripMenuItem;
        private ToolStripMenuItem DeleteCustomerAndRecordToolStripMenuItem;
        private ToolStripButton toolStripButtonConnectWork;
        private ColumnHeader columnHeader1;
        private ToolStripMenuItem TheSerialAddNumberToolStripMenuItem;
        private ToolStripMenuItem AddNumberToolStripMenuItem;
        private ColumnHeader ServiceTime;
        private ToolStripMenuItem CannelRecordToolStripMenuItem;
        private ToolStripMenuItem ModifyPassWordToolStripMenuItem;
        private ToolStripMenuItem ChargeToolStripMenuItem;
        private ToolStripMenuItem MemberChargeToolStripMenuItem;
        private ToolStripMenuItem chargeMoneyToolStripMenuItem;
        private ToolStripMenuItem batchToolStripMenuItem;
        private ToolStripMenuItem MemberOperToolStripMenuItem;
        private ToolStripMenuItem ToolStripMenuItemNewUser;
        private ToolStripMenuItem ToolStripMenuItemAddMoney;
        private ToolStripMenuItem ToolStripMenuItemFind;
        private ToolStripMenuItem ChangeCardToolStripMenuItem;
        private ToolStripMenuItem RemindToolStripMenuItem;
        private ToolStripMenuItem OutCustomerPhoneToolStripMenuItem;
        private ToolStripMenuItem ToolStripMenuItemRecord;
        private ToolStripMenuItem TodaybussnessToolStripMenuItem;
        private ToolStripMenuItem yestdayBussnessToolStripMenuItem;
        private ToolStripMenuItem monthBussnessToolStripMenuItem;
        private ToolStripMenuItem lastMonthBussnessToolStripMenuItem;
        private ToolStripMenuItem timeBussnessToolStripMenuItem;
        private ToolStripMenuItem TodayAllCostRecordtoolStripMenuItem;
        private ToolStripMenuItem RecordforTimeAndCardNotoolStripMenuItem;
        private ToolStripMenuItem RecordForTimeToolStripMenuItem;
        private ToolStripMenuItem RecordForCardNoToolStripMenuItem;
        private ToolStripMenuItem TodayProvisionalChargetoolStripMenuItem;
        private ToolStripMenuItem MonthProvisionalChargetoolStripMenuItem;
        private ToolStripMenuItem TimeProvisionalChargetoolStripMenuItem;
        private ToolStripMenuItem todaystaffWorkstateToolStripMenuItem;
        private ToolStripMenuItem ThisMonthStaffWorkStateToolStripMenuItem;
        private ToolStripMenuItem lastMonthStaffWorkStaffToolStripMenuItem;
        private ToolStripMenuItem TimeStaffWorkStateToolStripMenuItem;
        private ToolStripMenuItem AssignWorkRecordToolStripMenuItem;
        private ToolStripMenuItem todayAssignWorkRecordToolStripMenuItem;
        private ToolStripMenuItem YestdayAssignWorkRecordToolStripMenuItem;
        private ToolStripMenuItem AssignWorkRecordInTimeToolStripMenuItem1;
        private ToolStripMenuItem BussnessCountToolStripMenuItem;
        private ToolStripMenuItem staffWorkDetailToolStripMenuItem;
        private ToolStripMenuItem WorkCountToolStripMenuItem;
        private ToolStripMenuItem allRecordToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabel;
        private ToolStripMenuItem appointmentToolStripMenuItem;
        private ToolStripMenuItem cancelAppointmentToolStripMenuItem;
        private ColumnHeader columnHeaderAppointmentTime;
        private ColumnHeader columnHeader2;
        private ToolStripMenuItem ConnectRecordToolStripMenuItem;
        private ToolStripMenuItem OperRecprdToolStripMenuItem;
        private ToolStripMenuItem JumpOverToolStripMenuItem;
        private ToolStripMenuItem SetAllToolStripMenuItem;
        private ToolStripMenuItem FinshTheWorkToolStripMenuItem;
        private ToolStripMenuItem hideCustomerListToolStripMenuItem;
        private ToolStripMenuItem AllConnectWorkRecordToolStripMenuItem;
        private ToolStripMenuItem unusualRecordToolStripMenuItem;
        private ToolStripMenuItem TurnInMoneyToolStripMenuItem;
        private ToolStripMenuItem TurnInMoneyRecordToolStripMenuItem;
        private ToolStripMenuItem appendServiceToolStripMenuItem;
        private ColumnHeader columnHeader3;
        private ToolStripMenuItem expenseToolStripMenuItem;
        private ToolStripMenuItem todayexpToolStripMenuItem;
        private ToolStripMenuItem yesterdayexpToolStripMenuItem;
        private ToolStripMenuItem monthexpToolStripMenuItem;
        private ToolStripMenuItem lastmonthexpToolStripMenuItem;
        private ToolStripMenuItem inTimeexpToolStripMenuItem;
        private ToolStripMenuItem ScoreChargeToolStripMenuItem;
        /// <summary>
        /// Each sort item is only a menu entry; ordering the list depends on the click handlers and
        /// on the sorter field below.
        /// </summary>
        private ToolStripMenuItem ToolStripMenuItemsort;
        private ToolStripMenuItem ToolStripMenuItemOrderbyCardNo;
        private ToolStripMenuItem ToolStripMenuItemOrderByName;
        private ToolStripMenuItem ToolStripMenuItemOrderbyMoney;
        private ToolStripMenuItem ToolStripMenuItemOrderByScore;
        private ToolStripMenuItem ToolStripMenuItemOrderByUsefultime;
        private ToolStripMenuItem ToolStripMenuItemRegLose;

        /// <summary>
        /// For this object to order a ListView, it has to be assigned to that list's
        /// ListViewItemSorter, which takes an IComparer; the list re-sorts when Sort is called or
        /// items are added.
        /// </summary>
        private listViewSort sorter;
        /// <summary>
        /// Business-layer objects kept for the form's lifetime, so every handler in Mainview shares
        /// the same instances and whatever state they carry; each is null until created.
        /// </summary>
        private SystemSet system;
        private ExpenseBLL ExpenseBLL_;
        private ScoreByChargeInfoStrategy GetScoreByChargeInfo_;
        private CustomerAdminBLL customerBLL_;
        private CustomerKindBLL CustomerKindBLL_;
        private ServiceKindBLL ServiceKindBLL_;
        private OperRecordBLL OperRecordBLL_;
        private UserAdminBLL userBLL_;
        private CostRecordBLL CostRecordBLL_;
        private ProvisionalChargeRecordBLL ProvisionalChargeRecordBLL_;
        private PresentBLL PresentBLL_;
        private StaffBLL staffBLL_;
        private RightBLL rightBLL_;
        private VersionBLL VersionBLL_;
        private StaffAssignWork staffAssignWork_;
        private ConnectWorkRecordBLL ConnectWorkRecordBLL_;
        private TurnInMoneyBLL TurnInMoneyBLL_;
        private System.Threading.Thread t;
        private ParamAdmin ParamAdmin_;
        /// <summary>
        /// A single reference, so at most one NewCustomer is tracked at a time; assigning another
        /// drops the reference to the previous one.
        /// </summary>
        private NewCustomer objNewCustomer;

        /// <summary>
        /// P/Invoke into user32 RegisterHotKey; with SetLastError set, Marshal.GetLastWin32Error
        /// gives the reason after a false return, such as the key combination already being
        /// registered. A registered key posts WM_HOTKEY carrying this id to hWnd's message queue.
        /// Plain Keys values match Win32 virtual-key codes, so vk passes through unchanged.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]//系统热键(快捷键)
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, System.Windows.Forms.Keys vk);
        /// <summary>
        /// Releases a hot key; hWnd and id must equal the ones used to register it, or the call
        /// returns false and the registration stays.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]//系统热键(快捷键)
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// disposing is true when called through Dispose or Close and false from the finalizer,
        /// where managed objects must not be touched; hence the check before freeing components,
        /// which is also null-checked because the container may never have been created.
        /// base.Dispose runs last and unconditionally so the window handle and child controls are
        /// released in both cases.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
