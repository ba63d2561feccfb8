using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SecurePttWindowsClient;

namespace Calvitia.Tests
{
    /// <summary>
    /// The client as Program.Main starts it once its integrity check has passed (the main window),
    /// on a server folder of its own, with the engine stand-in behind it.
    /// </summary>
    public sealed class Client : IDisposable
    {
        public readonly string ServerDir = Path.Combine(Path.GetTempPath(), "calvitia-test-" + Guid.NewGuid().ToString("N"));
        public readonly MainForm Form;
        /// <summary>Texts of the message boxes the client showed, in order; each was answered.</summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>The button (its tag: Ok, Yes, No, Cancel...) that answers the next message boxes.</summary>
        public string Answer = "Ok";
        private readonly System.Windows.Forms.Timer _msgBoxWatch = new System.Windows.Forms.Timer { Interval = 50 };

        public Client()
        {
            Environment.SetEnvironmentVariable("SPTT_SERVER_DIR", ServerDir);
            Environment.SetEnvironmentVariable("SPTT_CARD_FILE", Path.Combine(ServerDir, "reader", "card.txt"));
            SecurePttWindowsClient.Properties.Settings.Default.Reset();
            _msgBoxWatch.Tick += AnswerMsgBoxes;
            _msgBoxWatch.Start();
            Form = new MainForm();
            Form.Show();
            WaitFor(() => Login.LoginState != LoginControl.ELoginState.Unknown && Login.PcDataInfo != null);
        }

        public LoginControl Login
        {
            get { return Form.LoginControlModule; }
        }

        public void LogIn(string user, string password)
        {
            Field<TextBox>(Login, "uxUserName").Text = user;
            Field<TextBox>(Login, "uxServerAdress").Text = "ptt.local";
            Field<Button>(Login, "uxButtonConnect").PerformClick();
            WaitFor(() => Login.LoginState == LoginControl.ELoginState.EnteringPassword);
            Field<TextBox>(Login, "uxUserPassword").Text = password;
            Field<Button>(Login, "uxButtonPasswordOk").PerformClick();
        }

        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>Runs the client's message loop until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition, int timeoutMs = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("The client did not get there in time.");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private void AnswerMsgBoxes(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                MsgBox box = form as MsgBox;
                if (box == null || !box.Visible)
                    continue;
                Messages.Add(Field<Label>(box, "labelMessage").Text);
                foreach (string name in new[] { "button1", "button2", "button3" })
                {
                    Button button = Field<Button>(box, name);
                    if (button.Visible && Answer.Equals(button.Tag as string, StringComparison.OrdinalIgnoreCase))
                    {
                        button.PerformClick();
                        return;
                    }
                }
                Field<Button>(box, "button1").PerformClick();
                return;
            }
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
                Form.DoClose();
            _msgBoxWatch.Dispose();
            try { Directory.Delete(ServerDir, true); } catch (IOException) { }
        }
    }
}
