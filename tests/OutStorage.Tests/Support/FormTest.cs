using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Windows.OutStorage;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OutStorage.Tests
{
    /// <summary>
    /// Base of the form tests: a fresh database with a little stock, the forms a test opens, and a
    /// timer that answers the message boxes and dialogs that the forms show (Mono's boxes are modal).
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        protected const string A = "6900000000001", B = "6900000000002", UNSELL = "6900000000003", NOPRICE = "6900000000004";
        protected const string C1 = "C001", C2 = "C002";
        protected static readonly DateTime BatchDate = new DateTime(2026, 1, 5);

        private const BindingFlags ALL = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Texts of the message boxes shown, in order.</summary>
        protected readonly List<string> Boxes = new List<string>();

        /// <summary>Answers for the next message boxes; OK once they run out.</summary>
        protected readonly Queue<DialogResult> Answers = new Queue<DialogResult>();

        /// <summary>What to do with the next modal dialog other than a message box; it is closed after.</summary>
        protected Action<Form> OnDialog;

        private readonly List<Form> forms = new List<Form>();
        private readonly Timer timer = new Timer { Interval = 50 };
        private bool inDialog;

        protected FormTest()
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OutStorageTest.db"));
            UserLogin.UserName = "tester";
            UserLogin.RoleID = 0;
            AddMdc(A, "阿莫西林", "AMXL", 12.5, 100, false);
            AddMdc(B, "阿司匹林", "ASPL", 15, 50, false);
            AddMdc(UNSELL, "停售药", "TSY", 2, 5, true);
            AddMdc(NOPRICE, "未定价药", "WDJ", 0, 5, false);
            Insert("MdcInStorage", "BarCode", A, "InStorageDate", "2026-01-05", "BatchNumber", "B1", "InPrice", 7, "Count", 60);
            AddChs(C1, "当归", "DG", 0.2, 5000, false);
            AddChs(C2, "党参", "DS", 0.45, 3000, false);
            Insert("MdcChsInStorage", "ID", C1, "InStorageDate", "2026-01-05", "InPrice", 0.1, "Count", 2000);
            timer.Tick += Tick;
            timer.Start();
        }

        protected static void AddMdc(string barCode, string name, string chsCode, double outPrice, int count, bool isUnSell)
        {
            Insert("MdcRoom", "BarCode", barCode, "Name", name, "ChsCode", chsCode, "Standards", "10片", "Unit", "盒", "LicenseTitle", "H1", "ProductionFactory", "药厂",
                "BatchNumber", "B0", "InPrice", 8, "OutPrice", outPrice, "Count", count, "InStorageDate", "2026-01-01", "IsUnSell", isUnSell);
        }

        protected static void AddChs(string id, string name, string chsCode, double outPrice, int count, bool isUnSell)
        {
            Insert("MdcChsRoom", "ID", id, "Name", name, "ChsCode", chsCode, "Standards", "片", "Unit", "克", "ProductionArea", "甘肃",
                "InPrice", 0.1, "OutPrice", outPrice, "Count", count, "InStorageDate", "2026-01-01", "IsUnSell", isUnSell);
        }

        /// <summary>A row of a table, column names and values in turn, the values as parameters.</summary>
        protected static void Insert(string table, params object[] columnValues)
        {
            var columns = new List<string>();
            var parameters = new List<object>();
            for (int i = 0; i < columnValues.Length; i += 2)
            {
                columns.Add((string)columnValues[i]);
                parameters.Add("@" + columnValues[i]);
                parameters.Add(columnValues[i + 1]);
            }
            Sql("INSERT INTO " + table + " (" + string.Join(", ", columns) + ") VALUES (@" + string.Join(", @", columns) + ")", parameters.ToArray());
        }

        protected static void Sql(string sql, params object[] parameters)
        {
            SqliteHelper.ExecuteNonQuery(sql, parameters);
        }

        protected static DataTable Query(string sql, params object[] parameters)
        {
            return SqliteHelper.ExecuteDataTable(sql, parameters);
        }

        protected static object Scalar(string sql, params object[] parameters)
        {
            return SqliteHelper.ExecuteScalar(sql, parameters);
        }

        /// <summary>Shows a form as the program would and keeps it for disposal.</summary>
        protected T Show<T>(T form) where T : Form
        {
            forms.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        protected OutStorageFrm Open()
        {
            return Show(new OutStorageFrm());
        }

        protected static T Get<T>(object owner, string field)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo info = t.GetField(field, ALL);
                if (info != null)
                {
                    return (T)info.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        protected static object Call(object owner, string method, params object[] args)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo info = t.GetMethods(ALL).FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
                if (info != null)
                {
                    return info.Invoke(owner, args);
                }
            }
            throw new MissingMethodException(owner.GetType().Name, method);
        }

        /// <summary>A key pressed in a control, through its own OnKeyDown; true when it was handled.</summary>
        protected static bool Key(Control control, Keys key)
        {
            KeyEventArgs e = new KeyEventArgs(key);
            Call(control, "OnKeyDown", e);
            Application.DoEvents();
            return e.Handled;
        }

        /// <summary>
        /// A key typed as on a keyboard: its down and up messages are posted to the control's window and
        /// the message loop translates and dispatches them, so a handler sees the key's own pending messages.
        /// </summary>
        protected static void Press(Control control, Keys key)
        {
            Assembly forms = typeof(Control).Assembly;
            Type msg = forms.GetType("System.Windows.Forms.Msg");
            MethodInfo post = forms.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.NonPublic | BindingFlags.Static,
                null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
            post.Invoke(null, new object[] { control.Handle, Enum.ToObject(msg, 0x100), (IntPtr)key, (IntPtr)0x00000001 });
            post.Invoke(null, new object[] { control.Handle, Enum.ToObject(msg, 0x101), (IntPtr)key, (IntPtr)unchecked((int)0xC0000001) });
            Application.DoEvents();
        }

        /// <summary>Text typed into a box and Enter pressed.</summary>
        protected static void Enter(Control control, string text)
        {
            control.Text = text;
            Key(control, Keys.Enter);
        }

        /// <summary>The control's Validating, as when the focus leaves it; true when it was cancelled.</summary>
        protected static bool Leave(Control control)
        {
            CancelEventArgs e = new CancelEventArgs();
            Call(control, "OnValidating", e);
            return e.Cancel;
        }

        protected static void Click(OutStorageFrm form, string button)
        {
            Get<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        protected static DataGridView Grid(OutStorageFrm form, bool isMdc)
        {
            return Get<DataGridView>(form, isMdc ? "dgvSellList" : "dgvSellChsList");
        }

        /// <summary>The grid's rows as "code:count", code from BarCode or ChsMdcID.</summary>
        protected static string[] Rows(OutStorageFrm form, bool isMdc)
        {
            return Grid(form, isMdc).Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells[isMdc ? "BarCode" : "ChsMdcID"].Value + ":" + r.Cells["SellCount"].Value).ToArray();
        }

        /// <summary>The pending table as "code:count".</summary>
        protected static string[] Pending(bool isMdc)
        {
            DataTable table = isMdc ? new OutStorageFCD().GetOutMdcStorage() : new OutStorageFCD().GetOutMdcChsStorage();
            return table.Rows.Cast<DataRow>().Select(r => r[0] + ":" + r["SellCount"]).ToArray();
        }

        protected static void SelectTab(OutStorageFrm form, bool isMdc)
        {
            TabControl tabs = Get<TabControl>(form, "tabSellMdc");
            tabs.SelectedTab = Get<TabPage>(form, isMdc ? "tabMdcPage" : "tabMdcChsPage");
            Application.DoEvents();
        }

        /// <summary>Adds an out type through the form's own dialog and chooses it.</summary>
        protected void ChooseNewOutType(OutStorageFrm form, string code, string name)
        {
            OnDialog = dialog =>
            {
                Get<TextBox>(dialog, "txtCode").Text = code;
                Get<TextBox>(dialog, "txtName").Text = name;
                Get<Button>(dialog, "btnAdd").PerformClick();
            };
            Click(form, "btnOutStorageType");
            Get<ComboBox>(form, "cboOutStorageType").Text = name;
            Application.DoEvents();
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Boxes.Add(Get<string>(form, "msgbox_text"));
                    form.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
                    form.Close();
                }
                else if (form.Modal && OnDialog != null && !inDialog)
                {
                    inDialog = true;
                    Action<Form> action = OnDialog;
                    OnDialog = null;
                    action(form);
                    form.Close();
                    inDialog = false;
                }
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            foreach (Form form in forms)
            {
                form.Dispose();
            }
        }
    }
}
