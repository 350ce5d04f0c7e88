/*
 * Holds one menu section as read from JSON, with flags marking it as an article, the
 * alleged-discrepancies section, an external link or a separator. IconResource maps the section's
 * exact Name to a drawable. NewPageHandler holds an action taking a sender and event arguments.
 * Both are JsonIgnore, so serialization leaves them out.
 */
using System;

using Newtonsoft.Json;

namespace VELRATO.TorvoVio.AndroidApp.Models
{
    [Serializable]
    public class SectionModel
    {
        #region Properties

        public int ID { get; set; }

        public string Name { get; set; }

        public int APID { get; set; }

        public bool IsArticle { get; set; }

        public int ArticleID { get; set; }

        public bool IsAllegedDiscrepanciesSection { get; set; }

        public string URL { get; set; }

        public string AlternateURL { get; set; }

        public bool IsSeparator { get; set; }
        /// <summary>
        /// True when URL has any non-whitespace text; AlternateURL is not checked.
        /// </summary>
        public bool IsExternalLink => !string.IsNullOrWhiteSpace(URL);

        [JsonIgnore]
        public int IconResource
        {
            get
            {
                // Matching is by exact, case-sensitive name, so a section whose name differs in
                // any character gets no icon.
                switch (Name)
                {
                    case "America's Culture War":
                        return Resource.Drawable.ic_culture_war;
                    case "Deity of Christ":
                        return Resource.Drawable.ic_deity_of_christ;
                    case "Doctrinal Matters":
                        return Resource.Drawable.ic_doctrinal;
                    case "Inspiration of the Bible":
                        return Resource.Drawable.ic_inspiration;
                    case "Creation Vs. Evolution":
                        return Resource.Drawable.ic_creation;
                    case "Alleged Discrepancies":
                        return Resource.Drawable.ic_alleged;
                    case "Islam and Other World Religions":
                        return Resource.Drawable.ic_islam;
                    case "Existence of God":
                        return Resource.Drawable.ic_god;
                    case "Bookmarks":
                        return Resource.Drawable.ic_bookmarks;
                    case "Contoso Curriculum":
                        return Resource.Drawable.ic_curriculum;
                    case "Advanced Bible Reader":
                        return Resource.Drawable.ic_bible_reader;
                    case "Email Newsletter":
                        return Resource.Drawable.ic_newsletter;
                    case "Facebook":
                        return Resource.Drawable.ic_facebook;
                    case "PDF Books":
                        return Resource.Drawable.ic_pdf_books;
                    case "Store":
                        return Resource.Drawable.ic_store;
                    case "About Contoso":
                        return Resource.Drawable.ic_about;
                    case "Donation":
                        return Resource.Drawable.ic_donation;
                    case "Newest Articles":
                        return Resource.Drawable.ic_new;
                    default:
                        // 0 stands for no icon and covers any unlisted name, including a null
                        // Name, which a string switch sends to default.
                        return 0;
                }
            }
        }

        /// <summary>
        /// Set in code rather than read from JSON.
        /// </summary>
        [JsonIgnore]
        public Action<object, EventArgs> NewPageHandler { get; set; }

        #endregion
    }
}
