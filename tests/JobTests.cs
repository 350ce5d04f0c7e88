using VELRATO.TorvoVio.AndroidApp.User;
using Xunit;

namespace TorvoVio.Tests
{
    /// <summary>One test a job, driven on the device as a user would, from the splash screen on.</summary>
    public class JobTests : AppDevice
    {
        const string Home = @"== SectionListActivity == bar: (NavBarAPIcon ic_logo) (SearchButton)
#0 <ic_new> Newest Articles
#1 <ic_deity_of_christ> Deity of Christ
#2 <ic_inspiration> Inspiration of the Bible
#3 <ic_creation> Creation Vs. Evolution
#4 <ic_alleged> Alleged Discrepancies
#5 <ic_bookmarks> Bookmarks
#6 (not tappable) External Links
#7 <ic_curriculum> Contoso Curriculum
#8 <ic_bible_reader> Advanced Bible Reader
#9 <ic_newsletter> Email Newsletter
#10 <ic_facebook> Facebook
#11 <ic_pdf_books> PDF Books
#12 <ic_store> Store
#13 <ic_about> About Contoso
#14 <ic_donation> Donation";

        const string ArticleBar = "== ArticleActivity == bar: (NavBarAPIcon ic_logo) (NavBarArticleIcon) (NavBarViewBibleInAppIcon)";

        [Fact]
        public void Start_ShowsTheHomeList()
        {
            Assert.Equal(Home, Start().ReplaceLineEndings());
        }

        [Fact]
        public void HomeButton_FetchesTheSectionsAgain_AndStaysPutOnTheHomeList()
        {
            Start();
            Assert.Equal(Home, Do("tap 1", "click NavBarAPIcon").ReplaceLineEndings());
            Assert.Equal(Home, Do("click NavBarAPIcon").ReplaceLineEndings());
            Assert.Contains("SectionTopicActivity", Do("back"));
        }

        [Fact]
        public void Browse_SectionTopicsArticle()
        {
            Start();
            Assert.EndsWith("<ic_creation>\nCreation Vs. Evolution\n#0 The Age of the Earth\n#1 Design in Nature", Do("tap 3").ReplaceLineEndings());
            Assert.EndsWith("Creation Vs. Evolution\nDesign in Nature\n#0 Design in the Living Cell", Do("tap 1").ReplaceLineEndings());
            Assert.Contains("<h1>Design in the Living Cell</h1><p>What the cell shows of design.</p>", Do("tap 0"));
        }

        [Fact]
        public void FontSize_MediumIsSavedAndKeptForTheNextArticle()
        {
            Start();
            Assert.Contains("font-size:100%", Do("tap 0", "tap 0"));
            Assert.Contains("?? menu [Small] [Medium] [Large]", Do("click showPopupMenu"));
            Assert.Contains("font-size:125%", Do("pick Medium"));
            Assert.Equal("large", UserSettings.GetFontSize());
            Assert.Contains("font-size:125%\"><h1>Jesus Claimed to Be God", Do("back", "tap 1"));
        }

        [Fact]
        public void Bookmarks_AddListOpenRemove_AndOutlastARestart()
        {
            Start();
            Assert.EndsWith("You have no bookmarks yet.", Do("tap 5"));
            Assert.Contains("(bookmarkbutton ic_bookmark_border)", Do("back", "tap 0", "tap 1"));
            Assert.Contains("(bookmarkbutton ic_bookmark)", Do("click bookmarkbutton"));
            Assert.EndsWith("#0 Jesus Claimed to Be God", Do("click NavBarAPIcon", "tap 5"));

            Start();
            Assert.EndsWith("#0 Jesus Claimed to Be God", Do("tap 5"));
            var article = Do("tap 0");
            Assert.Contains("(bookmarkbutton ic_bookmark)", article);
            Assert.Contains("<h1>Jesus Claimed to Be God</h1>", article);
            Assert.Contains("(bookmarkbutton ic_bookmark_border)", Do("click bookmarkbutton"));
            Assert.EndsWith("You have no bookmarks yet.", Do("click NavBarAPIcon", "tap 5"));
        }

        [Fact]
        public void NewestArticles_ShowNamesAndAuthors_AndOpenTheArticle()
        {
            Start();
            Assert.EndsWith(@"#0 How Old Is the Earth? Evan Price
#1 Jesus Claimed to Be God Ann Walker
#2 One God in Three Persons Ben Harris,Carla Mendes,David Okafo...
#3 Fulfilled Prophecy Ann Walker
#4 Design in the Living Cell Carla Mendes".ReplaceLineEndings(), Do("tap 0").ReplaceLineEndings());
            Assert.Contains("<h1>One God in Three Persons</h1>", Do("tap 2"));
        }

        [Fact]
        public void Search_FindsByName_NothingForEmptyText_AndOpensAResult()
        {
            Start();
            Do("click SearchButton", "type searchEditText god");
            Assert.EndsWith(@"#0 Jesus Claimed to Be God Ann Walker
#1 One God in Three Persons Ben Harris,Carla Mendes,David Okafo...
#2 Did God Tempt Abraham? Ben Harris".ReplaceLineEndings(), Do("click searchButton").ReplaceLineEndings());
            Assert.Contains("<h1>Did God Tempt Abraham?</h1>", Do("tap 2"));
            Assert.EndsWith("(searchButton Search)", Do("back", "type searchEditText", "click searchButton"));
        }

        [Fact]
        public void AllegedDiscrepancies_BooksArticlesWithScripturesAndAnArticle()
        {
            Start();
            Assert.EndsWith("#0 Genesis\n#1 Matthew", Do("tap 4").ReplaceLineEndings());
            Assert.EndsWith("#0 Did God Tempt Abraham? Genesis 22:1; James 1:13\n#1 Two Creation Accounts? Genesis 1-2", Do("tap 0").ReplaceLineEndings());
            Assert.Contains("<h1>Two Creation Accounts?</h1>", Do("tap 1"));
        }

        [Fact]
        public void ExternalLinks_AskFirst_OkayOpensOutside_OrTheWebAddressWithoutAnApp_CancelStays()
        {
            Start();
            Assert.Equal(Home, Do("tap 6").ReplaceLineEndings());
            Assert.EndsWith("?? You are about to leave the Contoso Mobile app and visit a web page. [Okay] [Cancel]", Do("tap 7"));
            Assert.Equal(Home, Do("pick Cancel").ReplaceLineEndings());
            Assert.StartsWith(">> opened outside the app: http://www.contoso-lessons.example/\n" + Home, Do("tap 7", "pick Okay").ReplaceLineEndings());
            Assert.StartsWith(">> opened outside the app: http://www.facebook.com/Contoso\n" + Home, Do("tap 10", "pick Okay").ReplaceLineEndings());
        }

        [Fact]
        public void NavBar_SearchOpensSearch_AndAnArticleSwapsSearchForItsButtons()
        {
            Start();
            Assert.StartsWith("== SearchActivity == bar: (NavBarAPIcon ic_logo)\n", Do("click SearchButton").ReplaceLineEndings());
            Assert.StartsWith(ArticleBar, Do("click NavBarAPIcon", "tap 0", "tap 0"));
        }

        [Fact]
        public void ArticleLinks_HttpLoadsInTheView_MailtoOpensOutside_AnUnhandledSchemeStays()
        {
            Start();
            Do("tap 0", "tap 1");
            Assert.EndsWith("(loaded http://www.example.org/claims)", Do("link http://www.example.org/claims"));
            Assert.StartsWith(">> opened outside the app: mailto:editor@example.org\n" + ArticleBar, Do("link mailto:editor@example.org").ReplaceLineEndings());
            Assert.StartsWith(ArticleBar, Do("link market://details?id=org.example.reader"));
        }
    }
}
