using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace charger.Tests
{
    /// <summary>
    /// The main window as the program has it behind Mainview_Load's converter block and trial check:
    /// a fresh database, InitializeApp (first run: admin/123456, customer kinds, parameters), admin logged in.
    /// </summary>
    public static class TestApp
    {
        /// <summary>
        /// Static is included, so Call and Field also reach static members.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static Mainview Start()
        {
            TestDb.Fresh();
            foreach (FieldInfo f in typeof(ThisUserRight).GetFields())   // nobody logged in, as at a program start
            {
                f.SetValue(null, f.FieldType == typeof(bool) ? (object)false : null);
            }
            Mainview mv = new Mainview();
            // Reading Handle creates the native window without showing it.
            IntPtr handle = mv.Handle;
            Call(mv, "InitializeApp");
            Communal.isOk = false;                       // InitializeApp's backup thread ends after its first sleep
            // Inside Run, so a message box UserLogin opens is answered instead of blocking.
            Dialogs.Run(() => Call(mv, "UserLogin", "admin", "123456", ""));
            // After the login, so controls present by then get handles too.
            CreateHandles(mv);
            return mv;
        }

        /// <summary>Creates the handles of all the controls, as showing the window would (Mono's ListView selects and sorts only then).</summary>
        static void CreateHandles(Control control)
        {
            foreach (Control child in control.Controls)
            {
                IntPtr handle = child.Handle;
                CreateHandles(child);
            }
        }

        /// <summary>Invokes a (private) method; Call(x, "M", null) passes one null argument.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            // A lone null argument binds to the params array itself, leaving args null.
            if (args == null)
            {
                args = new object[] { null };
            }
            // A Type as target selects its methods; only static ones can then be invoked.
            Type type = target as Type ?? target.GetType();
            // The argument count must equal the parameter count exactly; the first fitting
            // overload wins, and no match throws InvalidOperationException.
            MethodInfo m = type.GetMethods(All).First(x => x.Name == method && Fits(x.GetParameters(), args));
            try
            {
                return m.Invoke(m.IsStatic ? null : target, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the method's own exception with its stack trace instead of
                // TargetInvocationException.
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                // Never reached; it lets the catch end without a return value.
                throw;
            }
        }

        /// <summary>Reads a (private) field of the object or of its base classes.</summary>
        public static T Field<T>(object target, string name)
        {
            // GetField does not return private fields declared on base classes, so each base type
            // is asked in turn.
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null)
                {
                    return (T)f.GetValue(target);
                }
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        static bool Fits(ParameterInfo[] ps, object[] args)
        {
            if (ps.Length != args.Length)
            {
                return false;
            }
            for (int i = 0; i < ps.Length; i++)
            {
                // A null argument fits any parameter type.
                if (args[i] != null && !ps[i].ParameterType.IsInstanceOfType(args[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Answers the modal dialogs that an action opens: a form with a handler is given to it (it fills the form
    /// and closes it), a MessageBox is answered with Reply and its text kept in Messages; any other modal form
    /// is cancelled and its type name kept in Messages.
    /// </summary>
    public static class Dialogs
    {
        public class Handler
        {
            internal Type FormType;
            internal Action<Form> Fill;
        }

        /// <summary>The answer to message boxes (default OK/Yes; a box without it gets its first button). Reset by each Run.</summary>
        public static DialogResult Reply = DialogResult.OK;

        public static List<string> Messages = new List<string>();

        public static Handler On<TForm>(Action<TForm> fill) where TForm : Form
        {
            return new Handler { FormType = typeof(TForm), Fill = f => fill((TForm)f) };
        }

        public static void Run(Action action, params Handler[] handlers)
        {
            Messages = new List<string>();
            failure = null;
            // Keeps a form from being answered again on later ticks while its handler is still
            // pending.
            HashSet<Form> seen = new HashSet<Form>();
            // A Forms timer ticks through the message loop that a modal dialog keeps pumping, so
            // it fires while action is blocked in ShowDialog.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate { Answer(seen, handlers); };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
                // Reset even when action throws.
                Reply = DialogResult.OK;
            }
            // Only the first handler failure is kept and rethrown, after action has returned.
            if (failure != null)
            {
                failure.Throw();
            }
        }

        static ExceptionDispatchInfo failure;

        /// <summary>Runs next on a later tick, after the refusal that was just answered: the form must still be open
        /// then (Mono closes a modal form once its DialogResult is set).</summary>
        public static void Then(Form form, Action next)
        {
            Timer later = new Timer { Interval = 100 };
            later.Tick += delegate
            {
                // Disposed in its first tick, so next runs once.
                later.Dispose();
                form.BeginInvoke((Action)(() => Fill(new Handler { Fill = f =>
                {
                    if (!f.Visible) throw new Xunit.Sdk.XunitException(f.GetType().Name + " closed after refusing its input");
                    next();
                } }, form)));
            };
            later.Start();
        }

        static void Fill(Handler handler, Form form)
        {
            try
            {
                handler.Fill(form);
            }
            catch (Exception ex)
            {
                failure = failure ?? ExceptionDispatchInfo.Capture(ex);   // thrown again when Run ends
                // Cancelled so the ShowDialog waiting on it returns instead of hanging the test.
                form.DialogResult = DialogResult.Cancel;
            }
        }

        static void Answer(HashSet<Form> seen, Handler[] handlers)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                // Non-modal, hidden and already handled forms are left alone.
                if (!form.Modal || !form.Visible || seen.Contains(form))
                {
                    continue;
                }
                seen.Add(form);
                // A form with a msgbox_text field is treated as a message box.
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                    Button[] buttons = (Button[])form.GetType().GetField("buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    // Unused slots in the button array are null.
                    buttons = buttons.Where(b => b != null).ToArray();
                    // Mono's message box buttons carry their answer in their text, not in DialogResult
                    (buttons.FirstOrDefault(b => b.Text.Replace("&", "") == Reply.ToString()) ?? buttons[0]).PerformClick();
                    continue;
                }
                // The first handler whose type matches wins, subclasses included, so handler order
                // matters.
                Handler handler = handlers.FirstOrDefault(h => h.FormType.IsInstanceOfType(form));
                if (handler != null)
                {
                    form.BeginInvoke((Action)(() => Fill(handler, form)));    // after this Tick: Mono ticks no timer inside a Tick
                }
                else
                {
                    Messages.Add(form.GetType().Name);
                    // Cancelled so the action goes on; the test sees its type name in Messages.
                    form.DialogResult = DialogResult.Cancel;
                }
            }
        }
    }
}
