// Resource ids of the app's resources under Resources/, as Xamarin keeps them in this file. The six
// drawables whose ids SectionModel.IconResource returns raw keep those values.
namespace VELRATO.TorvoVio.AndroidApp
{
    public partial class Resource
    {
        public partial class Drawable
        {
            public const int ic_about = 2131099712;
            public const int ic_alleged = 2131099713;
            public const int ic_bible_reader = 2131099742;
            public const int ic_bookmark = 2131099714;
            public const int ic_bookmark_border = 2131099715;
            public const int ic_bookmarks = 2131099716;
            public const int ic_creation = 2131099717;
            public const int ic_culture_war = 2131099744;
            public const int ic_curriculum = 2131099745;
            public const int ic_deity_of_christ = 2131099718;
            public const int ic_doctrinal = 2131099719;
            public const int ic_donation = 2131099720;
            public const int ic_facebook = 2131099721;
            public const int ic_god = 2131099722;
            public const int ic_inspiration = 2131099746;
            public const int ic_islam = 2131099723;
            public const int ic_logo = 2131099724;
            public const int ic_new = 2131099725;
            public const int ic_newsletter = 2131099752;
            public const int ic_pdf_books = 2131099757;
            public const int ic_store = 2131099726;
        }

        public partial class Id
        {
            public const int mainListView = 2131361792;
            public const int showPopupMenu = 2131361793;
            public const int bookmarkbutton = 2131361794;
            public const int webView = 2131361795;
            public const int searchEditText = 2131361796;
            public const int searchButton = 2131361797;
            public const int topicsListView = 2131361798;
            public const int sectionName = 2131361799;
            public const int topicName = 2131361800;
            public const int headerImage = 2131361801;
            public const int headerText = 2131361802;
            public const int ArticleForBibleBookName = 2131361803;
            public const int ArticleScriptures = 2131361804;
            public const int ItemName = 2131361805;
            public const int NavBarAPIcon = 2131361806;
            public const int SearchButton = 2131361807;
            public const int NavBarArticleIcon = 2131361808;
            public const int NavBarViewBibleInAppIcon = 2131361809;
            public const int ArticleName = 2131361810;
            public const int ArticleAuthors = 2131361811;
            public const int SectionIcon = 2131361812;
            public const int SectionName = 2131361813;
        }

        public partial class Layout
        {
            public const int BookmarkedArticles = 2131427328;
            public const int LayoutArticle = 2131427329;
            public const int LayoutSearch = 2131427330;
            public const int LayoutTopic = 2131427331;
            public const int ListViewable = 2131427332;
            public const int NoBookmarks = 2131427333;
            public const int SectionTopicArticles = 2131427334;
            public const int SectionTopics = 2131427335;
            public const int article_for_bible_book_item = 2131427336;
            public const int list_item = 2131427337;
            public const int nav_bar_layout = 2131427338;
            public const int newest_articles_item = 2131427339;
            public const int section_item = 2131427340;
        }

        public partial class Menu
        {
            public const int menu_font_size = 2131492864;
        }

        public partial class String
        {
            public const int Mobile = 2131558400;
        }

        public partial class Style
        {
            public const int SplashTheme = 2131623936;
        }
    }
}
