/*
 * Tests that a chosen language applies at once, is saved, and comes back in a new window and in
 * the rule editor. The constructor sets Language to EN in the current user's registry key for the
 * program. It also fills a Languages folder next to the test binaries with an empty EN.txt, a
 * DE.txt of key=text lines and a German.txt. Dispose deletes the folder and sets EN again.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EIO12S;
using Microsoft.Win32;
using Xunit;

public class LanguageTests : IDisposable
{
    readonly string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages");
    readonly RegistryKey settings = Registry.CurrentUser.CreateSubKey(@"Software\Pelvevel\EIO12");

    public LanguageTests()
    {
        settings.SetValue("Language", "EN");
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "EN.txt"), "");
        File.WriteAllLines(Path.Combine(folder, "DE.txt"), new[] { "connect=Verbinden", "home=Start", "editLogic=Logik bearbeiten" });
        // German.txt is there to be left out: only DE and EN are expected among the choices.
        File.WriteAllText(Path.Combine(folder, "German.txt"), "connect=Verbinden");
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
        settings.SetValue("Language", "EN");
    }

    [Fact]
    public void AChosenLanguageAppliesAtOnceAndComesBackAtTheNextStartAndInTheRuleEditor()
    {
        using (Session s = new Session(listening: false))
        {
            ComboBox languages = s.Get<ComboBox>("cbLanguage");
            Assert.Equal(new[] { "DE", "EN" }, languages.Items.Cast<string>().OrderBy(l => l));
            Assert.Equal("EN", languages.SelectedItem);
            languages.SelectedItem = "DE";
            Assert.Equal("Verbinden", s.Get<Button>("btnConnect").Text);
            Assert.Equal("Start", s.Get<TabPage>("tHome").Text);
            // DE.txt gives no text for this page, so it must keep its English name.
            Assert.Equal("Output Config", s.Get<TabPage>("tOC").Text);
            Assert.Equal("DE", settings.GetValue("Language"));
        }
        using (Session s = new Session(listening: false))
        {
            Assert.Equal("DE", s.Get<ComboBox>("cbLanguage").SelectedItem);
            Assert.Equal("Verbinden", s.Get<Button>("btnConnect").Text);
        }
        // The rule editor, opened after both windows have closed and with DE still stored in the
        // registry, must come up in German too.
        using (frmEdit edit = new frmEdit())
        {
            edit.Show();
            Assert.Equal("Logik bearbeiten", edit.Text);
        }
    }
}
