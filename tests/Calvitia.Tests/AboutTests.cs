using System.Windows.Forms;
using SecurePttWindowsClient;
using Xunit;

namespace Calvitia.Tests
{
    // The About box.
    public class AboutTests
    {
        [Fact]
        public void AboutShowsTheProgramsNameVersionAndCopyright()
        {
            using (var client = new Client())
            {
                string[] lines = null;
                // The handler is set up before the click that opens the box. Until the box has
                // been read, lines stays null.
                client.Answering<AboutBox>(box =>
                {
                    lines = new[] { Client.Field<Label>(box, "uxLabelProduct").Text, Client.Field<Label>(box, "uxLabelVersion").Text,
                        Client.Field<Label>(box, "uxLabelCopyright").Text, Client.Field<Label>(box, "uxLabelCompany").Text };
                    Client.Field<Button>(box, "uxButtonOk").PerformClick();
                });
                Client.Field<ToolStripMenuItem>(client.Form, "uxAbout").PerformClick();
                Assert.Equal(new[] { "Calvitia", "Version " + MainForm.InfoVersion, "Copyright © 2026", "Calvitia" }, lines);
            }
        }
    }
}
