using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// Opens forms: by their class name (from the program's assemblies), an accounting voucher,
    /// or a piece of work behind a wait window. xKey_ is the key of the record a form opened
    /// for showing should position on.
    /// </summary>
    public static class ShowForms
    {
        /// <summary>How a form is opened.</summary>
        public enum Which
        {
            InputForm,
            ShowForm,
            List,
            Show,
            LoanRemain,
            م_م_داخلی
        }

        /// <summary>Key of the record to show ("" for none).</summary>
        public static string xKey_ = "";

        /// <summary>Forgets the record to show.</summary>
        public static void ReSet()
        {
            xKey_ = "";
        }

        /// <summary>
        /// A new form of the class named FormName (any namespace), made with the constructor that
        /// takes Param, or the parameterless one; null when there is no such form.
        /// </summary>
        public static Form GetForm(string FormName, object Param)
        {
            Type t = FindForm(FormName);
            if (t == null)
                return null;
            if (Param != null)
            {
                ConstructorInfo ci = t.GetConstructors().FirstOrDefault(c => c.GetParameters().Length == 1 && c.GetParameters()[0].ParameterType.IsInstanceOfType(Param));
                if (ci != null)
                    return (Form)ci.Invoke(new[] { Param });
            }
            return (Form)Activator.CreateInstance(t);
        }

        /// <summary>The form EditFormName (FormKey when none is named), tagged with FormKey.</summary>
        public static Form GetForm(string FormKey, string EditFormName, object Param)
        {
            Form f = GetForm(string.IsNullOrEmpty(EditFormName) ? FormKey : EditFormName, Param);
            if (f != null)
                f.Tag = FormKey;
            return f;
        }

        static Type FindForm(string name)
        {
            Func<Assembly, Type> find = a =>
            {
                try
                {
                    return a.GetTypes().FirstOrDefault(t => typeof(Form).IsAssignableFrom(t) && !t.IsAbstract && string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase));
                }
                catch (ReflectionTypeLoadException)
                {
                    return null;
                }
            };
            Type found = AppDomain.CurrentDomain.GetAssemblies().Select(find).FirstOrDefault(t => t != null);
            if (found != null || !Directory.Exists(Util.AppPath))
                return found;
            // A part of the program not loaded yet.
            string[] loaded = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name).ToArray();
            foreach (string dll in Directory.GetFiles(Util.AppPath, "*.dll").Where(f => !loaded.Contains(Path.GetFileNameWithoutExtension(f))))
            {
                try
                {
                    found = find(Assembly.LoadFrom(dll));
                }
                catch (Exception)
                {
                    continue;
                }
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Opens the accounting voucher ArticleId.</summary>
        public static void ShowArticle(int ArticleId)
        {
            Form f = GetForm("frmArticle2", ArticleId.ToString());
            if (f == null)
            {
                MsgLib.Alarm("فرم سند حسابداري در اين برنامه نيست.");
                return;
            }
            using (f)
                f.ShowDialog();
        }

        /// <summary>
        /// Runs Work now, on this thread, while a small window shows Caption; returns when it is done.
        /// </summary>
        public static void ShowFrmLoading(Action Work, object Owner, string Caption)
        {
            using (Form wait = new Form())
            {
                wait.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                wait.ControlBox = false;
                wait.ShowInTaskbar = false;
                wait.StartPosition = FormStartPosition.CenterScreen;
                wait.Size = new System.Drawing.Size(320, 90);
                wait.RightToLeft = RightToLeft.Yes;
                wait.Text = "لطفا صبر كنيد";
                wait.Controls.Add(new Label { Text = Caption, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
                Cursor old = Cursor.Current;
                try
                {
                    wait.Show(Owner as IWin32Window);
                    wait.Refresh();
                    Cursor.Current = Cursors.WaitCursor;
                    Work();
                }
                finally
                {
                    Cursor.Current = old;
                    wait.Close();
                }
            }
        }
    }
}
