using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace banbantong.Tests
{
    /// <summary>
    /// Reaches a form's own controls and handlers as its designer wired them.
    /// </summary>
    static class Ui
    {
        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        public static object Call(object form, string method, params object[] args)
        {
            return form.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(form, args);
        }

        /// <summary>
        /// Lets the queued window messages and worker completions run.
        /// </summary>
        public static void Pump(int milliseconds = 300)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Lets the UI run until the condition holds, for at most ten seconds.
        /// </summary>
        public static void PumpUntil(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Pump(100);
            }
        }

        /// <summary>
        /// Answers the next message box as a teacher would.
        /// </summary>
        public static void Answer(DialogResult result)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    timer.Stop();
                    box.DialogResult = result;
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Signs in on a new login window with the account and password, as a teacher types them.
        /// </summary>
        public static FrmLogin SignIn(string account, string password)
        {
            FrmLogin login = new FrmLogin(null);
            login.Show();
            PumpUntil(() => Field<System.ComponentModel.BackgroundWorker>(login, "backgroundWorker1").IsBusy);
            Field<TextBox>(login, "txtUserId").Text = account;
            Field<TextBox>(login, "txtPassword").Text = password;
            Call(login, "Login");
            Pump();
            return login;
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        public static void CloseAll()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
        }
    }
}
