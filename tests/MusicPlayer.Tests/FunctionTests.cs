/*
 * Tests query parsing and evaluation in Function against a fixed MusicTags with a Title, a Bitrate
 * and a WM/Year. They cover comparisons, operator precedence, missing tags, ANYTAG and malformed
 * queries, which are shown in the main form's messages.
 */
using System.Windows.Forms;
using Xunit;

namespace MusicPlayer.Tests
{
    public class FunctionTests
    {
        private static MusicTags mt()
        {
            MusicTags t = new MusicTags();
            t.setbyname("Title", "Hello World");
            t.setbyname("Bitrate", "192000");
            t.setbyname("WM/Year", "1999");
            return t;
        }

        private static object ev(string query)
        {
            return new Function(query).evaluate(mt());
        }

        [Fact]
        public void OperatorsNumbersAndStrings()
        {
            Assert.Equal(true, ev("Title = \"hello world\""));
            Assert.Equal(true, ev("Title <> \"x\""));
            Assert.Equal(true, ev("Title HAS \"WORLD\""));
            // numbers compare as numbers ("192000" < "96000" as text)
            Assert.Equal(true, ev("Bitrate > 96000"));
            Assert.Equal(true, ev("Bitrate >= 192000"));
            Assert.Equal(true, ev("Bitrate < 1000000"));
            Assert.Equal(false, ev("Bitrate <= 191999"));
            // Both sides parse as numbers, so "1999.0" equals the year 1999.
            Assert.Equal(true, ev("WM/Year = \"1999.0\""));
            // otherwise as text, ignoring case
            Assert.Equal(true, ev("Title > 5"));
            Assert.Equal(true, ev("Title < \"ZEBRA\""));
            // AND between two values that are not booleans yields null and not a bool.
            Assert.Null(ev("Title AND Bitrate"));
        }

        [Fact]
        public void PrecedenceAndParentheses()
        {
            // AND binds tighter than OR: true OR (false AND false) gives true.
            Assert.Equal(true, ev("Title HAS \"hello\" OR Title = \"x\" AND Bitrate = 1"));
            // NOT binds tighter than AND: (NOT false) AND false gives false.
            Assert.Equal(false, ev("NOT Title = \"x\" AND Bitrate = 1"));
            Assert.Equal(false, ev("(Title HAS \"hello\" OR Title = \"x\") AND Bitrate = 1"));
            Assert.Equal(true, ev("NOT (Bitrate = 1 AND Title = \"x\")"));
        }

        [Fact]
        public void MissingTagAndAnyTag()
        {
            // A missing tag makes both = and <> false, yet NOT of the = test is still true.
            Assert.Equal(false, ev("WM/Composer = \"x\""));
            Assert.Equal(false, ev("WM/Composer <> \"x\""));
            Assert.Equal(true, ev("NOT WM/Composer = \"x\""));
            // ANYTAG matches when any tag holds the text, and here "199" is found in the year
            // 1999.
            Assert.Equal(true, ev("ANYTAG HAS \"199\""));
            Assert.Equal(false, ev("ANYTAG HAS \"nothing\""));
        }

        [Fact]
        public void PlainTextAndErrors()
        {
            // Text with no tag or operator is taken as a plain value and evaluates to itself.
            Function f = new Function("rock and roll");
            Assert.Equal(FunctionType.Value, f.type);
            Assert.Equal("rock and roll", f.evaluate(mt()));

            FormMain fm = TestApp.start();
            Assert.Equal(FunctionType.Error, new Function("(Title = \"x\"").type);
            Assert.Equal(FunctionType.Error, new Function("Title = \"x").type);
            // An incomplete query gives no results, and the query text is reported in the messages
            // box.
            TestApp.get<ToolStripComboBox>(fm, "toolStripSearchComboBoxText").Text = "Bitrate <= ";
            TestApp.call(fm, "searchfiles");
            Assert.Empty(TestApp.get<ListBox>(fm, "listBoxSearch").Items);
            Assert.Contains("Bitrate <=", TestApp.get<RichTextBox>(fm, "richTextBoxMessages").Text);
            TestApp.stop(fm);
        }
    }
}
