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
        private readonly List<Func<Form, bool>> _dialogAnswers = new List<Func<Form, bool>>();

        public Client() : this(null)
        {
        }

        /// <param name="beforeStart">Runs on the fresh settings and profiles before the main window
        /// is created, as what a user saved in an earlier run.</param>
        public Client(Action beforeStart)
        {
            Environment.SetEnvironmentVariable("SPTT_SERVER_DIR", ServerDir);
            // Beside the server folder, which gets its seed at boot only while it is empty.
            Environment.SetEnvironmentVariable("SPTT_CARD_FILE", ServerDir + ".card");
            // Mono's Reset keeps the values user.config holds, and MainForm's first-start Upgrade
            // reloads them from it: each setting is set to its default, and saved.
            var settings = SecurePttWindowsClient.Properties.Settings.Default;
            foreach (System.Configuration.SettingsProperty property in settings.Properties)
                settings[property.Name] = System.ComponentModel.TypeDescriptor.GetConverter(property.PropertyType)
                    .ConvertFromInvariantString((string)property.DefaultValue);
            ProfMng.Instance.Profiles.Clear();
            if (beforeStart != null)
                beforeStart();
            settings.Save();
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

        /// <summary>
        /// Fills the login page and clicks Connect.
        /// </summary>
        public void Connect(string user, string server = "ptt.local")
        {
            Field<TextBox>(Login, "uxUserName").Text = user;
            Field<TextBox>(Login, "uxServerAdress").Text = server;
            Field<Button>(Login, "uxButtonConnect").PerformClick();
        }

        public void LogIn(string user, string password)
        {
            Connect(user);
            WaitFor(() => Login.LoginState == LoginControl.ELoginState.EnteringPassword);
            Field<TextBox>(Login, "uxUserPassword").Text = password;
            Field<Button>(Login, "uxButtonPasswordOk").PerformClick();
        }

        /// <summary>
        /// The other party of a two-party job: a second engine on this client's server folder,
        /// logged in as user with password through the interop API; prepare may hook its events
        /// first. Log it out at the end.
        /// </summary>
        public static SPttComLib.PttComClass LogInOther(string user, string password, Action<SPttComLib.PttComClass> prepare = null)
        {
            var other = new SPttComLib.PttComClass();
            if (prepare != null)
                prepare(other);
            bool asked = false, logged = false;
            other.OnLoginWithPassword += (certificate, caCert, rootCert, hash, gridPos, gridData) => asked = true;
            other.OnLoginCompleted += (nick, result, cause, link) => logged = result == SPttComLib.ELoginProtocolResult.eOkLPR;
            other.InitializeServices(SPttComLib.EAnswerFlags.eAFManualAnswer, string.Empty, MainForm.InfoVersion, "Windows", string.Empty, string.Empty, string.Empty);
            other.Login(user + "@ptt.local:5063", false, string.Empty);
            WaitFor(() => asked);
            other.LoginWithPassword(true, password);
            WaitFor(() => logged);
            return other;
        }

        /// <summary>
        /// Answers the next form of type T the client shows (a dialog, often modal): answer gets it
        /// once it is visible and closes it.
        /// </summary>
        public void Answering<T>(Action<T> answer) where T : Form
        {
            Answering<T>(dialog => true, answer);
        }

        /// <summary>
        /// As Answering, once when holds for the visible form: a later step of a dialog that stays
        /// open.
        /// </summary>
        public void Answering<T>(Func<T, bool> when, Action<T> answer) where T : Form
        {
            _dialogAnswers.Add(form =>
            {
                T dialog = form as T;
                if (dialog == null || !dialog.Visible || !when(dialog))
                    return false;
                answer(dialog);
                return true;
            });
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

        /// <summary>Runs the client's message loop for a while (to see that nothing comes).</summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            WaitFor(() => DateTime.Now > end, milliseconds + 1000);
        }

        private void AnswerMsgBoxes(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                Func<Form, bool> dialogAnswer = _dialogAnswers.Find(answer => answer(form));
                if (dialogAnswer != null)
                {
                    _dialogAnswers.Remove(dialogAnswer);
                    return;
                }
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
            // The login page listens to the profiles for the life of a process, which holds one
            // main window; a test process holds one after another.
            ProfMng.Instance.Profiles.ListChanged -= (System.ComponentModel.ListChangedEventHandler)Delegate.CreateDelegate(
                typeof(System.ComponentModel.ListChangedEventHandler), Login, "LoginProfiles_Changed");
            _msgBoxWatch.Dispose();
            try { Directory.Delete(ServerDir, true); } catch (IOException) { }
            File.Delete(ServerDir + ".card");
        }
    }
}
