/*
 * Covers card login through the login control. Copying the card file to the path in SPTT_CARD_FILE
 * inserts the card, and deleting the file removes it. The tests check that a card fills and
 * disables the user and server fields. The PIN box takes only digits, and OK stays off at three
 * and turns on at four. A wrong PIN gives a message and the PIN page again; three lock the card
 * until the PUK sets a new PIN. Removing the card ends a logged-in session.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SecurePttWindowsClient;
using SecurePttWindowsClient.Properties;
using Xunit;

namespace Calvitia.Tests
{
    // Log in with a smart card and its PIN; a locked card is unlocked by its PUK.
    public class CardLoginTests
    {
        /// <summary>
        /// Puts carol's card (PIN 1234, PUK 12345678) from the server's seed into the card reader.
        /// </summary>
        internal static void InsertCard()
        {
            // The destination comes from the environment; the card file is read from the seed
            // folder beside the engine's assembly.
            string card = Environment.GetEnvironmentVariable("SPTT_CARD_FILE");
            // Overwriting is allowed, so a card file left by an earlier test does not make the
            // copy throw.
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(SPttComLib.PttComClass).Assembly.Location), "seed", "cards", "carol.card"), card, true);
        }

        /// <summary>
        /// Connects with the card's address and, on the PIN page, enters pin and clicks OK.
        /// </summary>
        internal static void EnterPin(Client client, string pin)
        {
            // The login page (before the first connect the state still reads Initialized).
            if (client.Login.LoginState <= LoginControl.ELoginState.NotConnected)
                Client.Field<Button>(client.Login, "uxButtonConnect").PerformClick();
            // The PIN page is reached either from the connect click or, with a card and automatic
            // connect, by itself. The PIN is typed only once it shows.
            Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.EnteringPin);
            Client.Field<TextBox>(client.Login, "uxPINTextBox").Text = pin;
            Client.Field<Button>(client.Login, "uxButtonPINOk").PerformClick();
        }

        [Fact]
        public void TheCardFillsTheAddressAndItsPinLogsIn()
        {
            // InsertCard is handed to the Client constructor. The asserts right after show the
            // fields already filled from the card.
            using (var client = new Client(InsertCard))
            {
                var user = Client.Field<TextBox>(client.Login, "uxUserName");
                var server = Client.Field<TextBox>(client.Login, "uxServerAdress");
                Assert.Equal(new[] { "carol", "ptt.local" }, new[] { user.Text, server.Text });
                // Both fields are locked while the card supplies them.
                Assert.False(user.Enabled || server.Enabled);

                Client.Field<Button>(client.Login, "uxButtonConnect").PerformClick();
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.EnteringPin);
                var pin = Client.Field<TextBox>(client.Login, "uxPINTextBox");
                var ok = Client.Field<Button>(client.Login, "uxButtonPINOk");
                var letter = new KeyPressEventArgs('a');
                // A letter key press is sent through the PIN box's handler; Handled being true
                // means the letter is dropped.
                Client.Call(client.Login, "OnlyNumericFormatInput", pin, letter);
                Assert.True(letter.Handled);
                Assert.False(ok.Enabled);
                // OK follows the PIN length: three digits keep it disabled.
                pin.Text = "123";
                Assert.False(ok.Enabled);
                pin.Text = "1234";
                Assert.True(ok.Enabled);
                ok.PerformClick();

                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.Logged);
                Assert.Equal("Carol Cole", client.Login.NickName);
                // The login is recorded as a PIN login.
                Assert.Equal(LoginControl.ELoginType.LoginByPIN, client.Login.LoginType);
            }
        }

        [Fact]
        public void AWrongPinGivesItsMessageAndThePinPageAgain()
        {
            using (var client = new Client(InsertCard))
            {
                EnterPin(client, "0000");
                // A wrong PIN gives exactly one message, then the PIN page comes back with the box
                // emptied.
                Client.WaitFor(() => client.Messages.Count == 1);
                Assert.Equal(Resources.ChangePIN_WrongPIN, client.Messages[0]);
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.EnteringPin);
                Assert.Equal(string.Empty, Client.Field<TextBox>(client.Login, "uxPINTextBox").Text);

                EnterPin(client, "1234");
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.Logged);
            }
        }

        [Fact]
        public void ThreeWrongPinsLockTheCardUntilItsPukSetsANewPin()
        {
            using (var client = new Client(InsertCard))
            {
                bool byPuk = false;
                // The dialog comes up once the card locks. The handler records whether it opened
                // in PUK mode, enters the PUK as the old value and a new PIN twice.
                client.Answering<ChangePINForm>(form =>
                {
                    byPuk = Client.Field<bool>(form, "_changeByPUK");
                    Client.Field<TextBox>(form, "uxOldPIN").Text = "12345678";
                    Client.Field<TextBox>(form, "uxNewPIN").Text = "4321";
                    Client.Field<TextBox>(form, "uxConfirmPIN").Text = "4321";
                    Client.Field<Button>(form, "uxOk").PerformClick();
                });
                for (int i = 1; i <= 3; i++)
                {
                    EnterPin(client, "0000");
                    // Each wrong try adds one message. Waiting on count i keeps a try from
                    // starting before the previous one is answered.
                    Client.WaitFor(() => client.Messages.Count == i);
                }
                // The third failure's message joins the login-failed and card-locked texts.
                Assert.Equal(Resources.LoginFailed + Resources.ChangePIN_CardIsLocked, client.Messages[2]);

                // The fourth message is the result of the PIN change the dialog handler made.
                Client.WaitFor(() => client.Messages.Count == 4);
                Assert.True(byPuk);
                Assert.Equal(Resources.ChangePIN_Sucess, client.Messages[3]);
                EnterPin(client, "4321");
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.Logged);
            }
        }

        [Fact]
        public void ACardPutInLocksTheFieldsAndTakenOutEndsItsSession()
        {
            // Automatic connect is on from the start but no card is in, so the fields begin
            // enabled.
            using (var client = new Client(() => Settings.Default.AutomaticConnect = true))
            {
                var user = Client.Field<TextBox>(client.Login, "uxUserName");
                Assert.True(user.Enabled);
                InsertCard();
                Client.WaitFor(() => user.Text == "carol" && !user.Enabled);
                // Boot found the fields empty; the card's address connects by itself.
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.EnteringPin);
                EnterPin(client, "1234");
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.Logged);

                // Removing the card file while logged in drops the login back to NotConnected and
                // re-enables both fields.
                File.Delete(Environment.GetEnvironmentVariable("SPTT_CARD_FILE"));
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.NotConnected);
                Assert.True(user.Enabled && Client.Field<TextBox>(client.Login, "uxServerAdress").Enabled);
            }
        }
    }
}
