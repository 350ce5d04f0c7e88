/*
 * Builds the home menu: a fixed "Newest Articles" entry, then the sections from the server, then a
 * Bookmarks entry, a separator and a set of external links. The sections come either from a JSON
 * extra sent by the splash screen or, when that extra is missing or blank, from a new web request.
 * Both paths give the same list shape through BuildHomeModels. Tapping an entry either confirms
 * and opens an external URL in another app, or routes by name to the alleged-books, bookmarks,
 * newest-articles or section-topic screen.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VELRATO.TorvoVio.AndroidApp.Extensions;
using VELRATO.TorvoVio.AndroidApp.Web;
using VELRATO.TorvoVio.AndroidApp.Models;
using Newtonsoft.Json;

namespace VELRATO.TorvoVio.AndroidApp.Activities
{
    [Activity(Icon = "@drawable/ic_logo", Label = "@string/Mobile", ConfigurationChanges = ConfigChanges.KeyboardHidden)]
    public class SectionListActivity : Activity
    {
        private ListView _listView;
        private SectionListAdapter _listAdapter;
        /// <summary>
        /// Label of the added first entry; it filters out a server section with the same name, so
        /// the entry is not duplicated, and it routes clicks to NewestArticlesActivity.
        /// </summary>
        private string _newestArticlesName;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            NavBarHelper.SetDefaultNavBar(this);

            SetContentView(Resource.Layout.ListViewable);

            _listAdapter = new SectionListAdapter(this, new List<SectionModel>());

            _listView = FindViewById<ListView>(Resource.Id.mainListView);

            if (_listView != null)
            {
                _listView.Adapter = _listAdapter;
                _listView.ItemClick += OnListItemClick;
            }

            var sectionsJson = Intent?.GetStringExtra("Sections");
            _newestArticlesName = "Newest Articles";

            // IsNullOrWhiteSpace sends both an absent extra (null) and an empty or blank one to
            // the network path below.
            if (!string.IsNullOrWhiteSpace(sectionsJson))
            {
                var homeSections = new List<SectionModel>()
                {
                    new SectionModel
                    {
                        Name = _newestArticlesName,
                    }
                };

                // Example: server sections A, Newest Articles, B become A, B, giving the final
                // order Newest Articles, A, B, Bookmarks, External Links, then the link entries.
                var models = sectionsJson.FromJSON<List<SectionModel>>().Where(i => i.Name != _newestArticlesName);

                homeSections.AddRange(models);

                homeSections = BuildHomeModels(homeSections);

                _listAdapter.Models = homeSections;
                _listAdapter.NotifyDataSetChanged();
            }
            else
            {
                var homeSections = new List<SectionModel>()
                {
                    new SectionModel
                    {
                        Name = _newestArticlesName,
                    }
                };

                // The list stays empty until this callback runs; the filter mirrors the one on the
                // extra path, so both paths order entries the same way.
                WebServices.GetSections(this, (models) =>
                {
                    homeSections.AddRange(models.Where(i => i.Name != _newestArticlesName));

                    _listAdapter.Models = BuildHomeModels(homeSections);
                    _listAdapter.NotifyDataSetChanged();
                }, null);
            }
        }

        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var section = _listAdapter.Models[e.Position];

            if(section.IsExternalLink)
            {
                // External entries are confirmed in a dialog first; Cancel only dismisses it.
                var builder = new AlertDialog.Builder(this);

                builder.SetMessage("You are about to leave the Contoso Mobile app and visit a web page.");

                builder.SetPositiveButton("Okay", (s, t) =>
                {
                    // URL is opened; AlternateURL only when no installed app handles URL's scheme.
                    var uri = Android.Net.Uri.Parse(section.URL);

                    var intent = new Intent(Intent.ActionView, uri);

                    try
                    {
                        StartActivity(intent);
                    }
                    catch (ActivityNotFoundException)
                    {
                        StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(section.AlternateURL)));
                    }
                });

                builder.SetNegativeButton("Cancel", (s, t) => { });

                builder.Create()?.Show();
            }
            else
            {
                // Routing checks names in order, and the first two checks match substrings, so a
                // server section whose name contains "Alleged" or "Bookmarks" opens those screens
                // instead of SectionTopicActivity.
                if (section.Name.Contains("Alleged"))
                {
                    var intent = new Intent(this, typeof(AllegedBooksActivity));
                    StartActivity(intent);
                }
                else if (section.Name.Contains("Bookmarks"))
                {
                    var intent = new Intent(this, typeof(BookmarkedArticlesActivity));
                    StartActivity(intent);
                }
                else if (section.Name == _newestArticlesName)
                {
                    var intent = new Intent(this, typeof(NewestArticlesActivity));
                    StartActivity(intent);
                }
                else
                {
                    // Remaining entries open their topics, and the whole model is passed as JSON.
                    var intent = new Intent(this, typeof(SectionTopicActivity));
                    intent.PutExtra("SectionModel", section.ToJSON());
                    StartActivity(intent);
                }
            }
        }

        /// <summary>
        /// Appends the fixed tail to the given list in place and returns that same list: a
        /// Bookmarks entry, an "External Links" entry flagged IsSeparator, then link entries that
        /// carry a URL, with an AlternateURL on one of them. Both callers put the Newest Articles
        /// entry and the server sections first, so the tail ends the menu.
        /// </summary>
        private static List<SectionModel> BuildHomeModels(List<SectionModel> models)
        {
            models.Add(new SectionModel
            {
                Name = "Bookmarks"
            });

            models.AddRange(new List<SectionModel>
            {
                new SectionModel
                {
                    Name = "External Links",
                    IsSeparator = true
                },
                new SectionModel
                {
                    Name = "Contoso Curriculum",
                    URL = "http://www.contoso-lessons.example/"
                },
                new SectionModel
                {
                    Name = "Advanced Bible Reader",
                    URL = "http://www.contoso-reader.example/"
                },
                new SectionModel
                {
                    Name = "Email Newsletter",
                    URL = "http://www.contoso.example/email.aspx"
                },
                new SectionModel
                {
                    Name = "Facebook",
                    URL = "fb://profile/000000000000",
                    AlternateURL = "http://www.facebook.com/Contoso"
                },
                new SectionModel
                {
                    Name = "PDF Books",
                    URL = "http://www.contoso.example/PDF-books.aspx"
                },
                new SectionModel
                {
                    Name = "Store",
                    URL = "http://www.contoso.example/store/Store.aspx"
                },
                new SectionModel
                {
                    Name = "About Contoso",
                    URL = "http://www.contoso.example/AboutAP.aspx"
                },
                new SectionModel
                {
                    Name = "Donation",
                    URL = "http://www.contoso.example/Donation.aspx"
                }
            });

            return models;
        }
    }
}
