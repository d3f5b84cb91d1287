/*
 * Checks the naming page: comment and output-name boxes are written to the module with
 * btnCommentSet or btnSet and read back with btnCommentGet. The module keeps each name as a
 * 40-byte ASCII field padded with NULs, and Field slices one out by index.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

public class NamingTests
{
    static string Field(Session s, int field)
    {
        // Field n spans bytes n*40 to n*40+39 with trailing NULs trimmed; the asserts place
        // Comment1 at field 0, OutputName3 at 14 and OutputName12 at 23.
        return Encoding.ASCII.GetString(s.Module.Names, field * 40, 40).TrimEnd('\0');
    }

    static Session OnNamingPage()
    {
        Session s = new Session();
        s.Connect();
        s.Open("tOC", "tNaming");
        // The tests edit the boxes only after the page's initial read clears isReadComments; the
        // result of the wait is not checked.
        s.Until(() => !s.Get<bool>("isReadComments"));
        return s;
    }

    [Fact]
    public void NamesSetOnThePageComeBackWithGet()
    {
        using (Session s = OnNamingPage())
        {
            s.Get<RichTextBox>("Comment1").Text = "Hall switch";
            s.Get<RichTextBox>("OutputName12").Text = "Garden pump";
            s.Click("btnCommentSet");
            Assert.Equal("Hall switch", Field(s, 0));
            Assert.Equal("Garden pump", Field(s, 23));
            s.Get<RichTextBox>("Comment1").Text = "";
            s.Get<RichTextBox>("OutputName12").Text = "";
            s.Click("btnCommentGet");
            Assert.Equal("Hall switch", s.Get<RichTextBox>("Comment1").Text);
            Assert.Equal("Garden pump", s.Get<RichTextBox>("OutputName12").Text);
        }
    }

    [Fact]
    public void AnEditedNameReachesTheModuleWithDownloadToProduct()
    {
        using (Session s = OnNamingPage())
        {
            s.Get<RichTextBox>("OutputName3").Text = "Kitchen light";
            s.Click("btnSet");
            // Unlike btnCommentSet, the value is awaited here with Until rather than asserted at
            // once.
            Assert.True(s.Until(() => Field(s, 14) == "Kitchen light"));
        }
    }

    [Fact]
    public void ANameLongerThanItsFieldKeepsItsFirstFortyCharacters()
    {
        using (Session s = OnNamingPage())
        {
            // 41 characters, 39 x's then "yz", so the stored field keeps the x's and "y" and drops
            // "z". Comment6 reading back as "next" shows the overflow did not spill into the next
            // field.
            string name = new string('x', 39) + "yz";
            s.Get<RichTextBox>("Comment5").Text = name;
            s.Get<RichTextBox>("Comment6").Text = "next";
            s.Click("btnCommentSet");
            s.Click("btnCommentGet");
            Assert.Equal(name.Substring(0, 40), s.Get<RichTextBox>("Comment5").Text);
            Assert.Equal("next", s.Get<RichTextBox>("Comment6").Text);
        }
    }
}
