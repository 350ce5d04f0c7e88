/*
 * Checks the model and helper rules directly, and drives the app on the text device through Start
 * and Do only for the font size menu. The storage test points HOME at the test's own new temporary
 * folder before calling the Init methods, so both stores begin empty there.
 */
using VELRATO.TorvoVio.AndroidApp;
using VELRATO.TorvoVio.AndroidApp.Extensions;
using VELRATO.TorvoVio.AndroidApp.Models;
using VELRATO.TorvoVio.AndroidApp.User;
using Xunit;

namespace TorvoVio.Tests
{
    /// <summary>The rules the jobs rest on.</summary>
    public class RuleTests : AppDevice
    {
        [Fact]
        public void Truncate_CutsOnlyPastTheLength_WithOrWithoutEllipsis()
        {
            Assert.Equal("abc", "abc".Truncate(3, true));
            // For "abc" cut at 2, "ab" is kept and three dots are added, so the result is longer
            // than the limit.
            Assert.Equal("ab...", "abc".Truncate(2, true));
            Assert.Equal("ab", "abc".Truncate(2, false));
        }

        [Fact]
        public void AuthorsString_IsEmptyWithoutAuthors_ElseJoinedAndCutAt35()
        {
            Assert.Equal("", new ArticleModel().AuthorsString);
            Assert.Equal("", new ArticleModel { AuthorModels = new() }.AuthorsString);
            Assert.Equal("A,B", new ArticleModel { AuthorModels = new() { new AuthorModel { Name = "A" }, new AuthorModel { Name = "B" } } }.AuthorsString);
            // A name of 36 x's is one past the 35-character cut, so 35 x's remain and "..."
            // follows.
            Assert.Equal(new string('x', 35) + "...", new ArticleForListModel { AuthorModels = new() { new AuthorModel { Name = new string('x', 36) } } }.AuthorsString);
        }

        [Fact]
        public void IconResource_MatchesTheExactName_ElseNone()
        {
            // Each section's icon must be one of the constants on Resource.Drawable, which are
            // read here by reflection.
            var drawables = typeof(Resource.Drawable).GetFields().Select(f => (int)f.GetValue(null)).ToList();
            foreach (var name in new[] { "America's Culture War", "Doctrinal Matters", "Islam and Other World Religions", "Existence of God" })
                Assert.Contains(new SectionModel { Name = name }.IconResource, drawables);
            // A lower-case spelling gives 0, so the lookup matches case as well as the words.
            Assert.Equal(0, new SectionModel { Name = "deity of christ" }.IconResource);
            // External Links also gives 0, and the home list shows that row with no icon.
            Assert.Equal(0, new SectionModel { Name = "External Links" }.IconResource);
        }

        [Fact]
        public void FontSizeMenu_SmallIsDefault_LargeIsLargest()
        {
            Start();
            // Large in the menu is stored as "largest" and shown at 150%.
            Assert.Contains("font-size:150%", Do("tap 0", "tap 0", "click showPopupMenu", "pick Large"));
            Assert.Equal("largest", UserSettings.GetFontSize());
            // Small is stored as "default", the same value that new storage gives, and is shown at
            // 100%.
            Assert.Contains("font-size:100%", Do("click showPopupMenu", "pick Small"));
            Assert.Equal("default", UserSettings.GetFontSize());
        }

        [Fact]
        public void Storage_WhenItsFilesAreNew_GivesTheDefaultSizeAndNoBookmarks()
        {
            Environment.SetEnvironmentVariable("HOME", Folder);
            UserSettings.Init();
            BookmarkService.Init();
            Assert.Equal("default", UserSettings.GetFontSize());
            Assert.Empty(BookmarkService.All());
            Assert.False(BookmarkService.Exists(1));
            // After Init alone, with nothing saved yet, exactly two .json files exist under the
            // folder.
            Assert.Equal(2, Directory.GetFiles(Folder, "*.json", SearchOption.AllDirectories).Length);
        }
    }
}
