// Replacement of the public web service that AP.PublicWebService names: an ASP.NET Core minimal API on
// 127.0.0.1 that answers the routes WebServices calls, computed from the articles in service-data.json.
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace StandIn
{
    public static class ServiceReplacement
    {
        record Section(int ID, string Name);
        record Topic(int ID, string Name, int SectionID);
        record Article(int ID, string Name, int TopicID, DateTime Date, string[] Authors, string Body);
        record BibleBook(int ID, string Name);
        record Discrepancy(int BookID, int ArticleID, string Scriptures);
        record Data(Section[] Sections, Topic[] Topics, Article[] Articles, BibleBook[] BibleBooks, Discrepancy[] Discrepancies);

        static readonly Dictionary<string, string> FontSizes = new() { ["default"] = "100%", ["large"] = "125%", ["largest"] = "150%" };

        /// <summary>Starts the service on url (port 0 takes a free one); its base address for the app is Urls[0] + "/api".</summary>
        public static WebApplication Start(string url)
        {
            var file = Path.Combine(AppContext.BaseDirectory, "service-data.json");
            var data = JsonSerializer.Deserialize<Data>(File.ReadAllText(file), JsonSerializerOptions.Web);
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls(url);
            var app = builder.Build();
            var api = app.MapGroup("/api");

            object ForList(Article a) => new { a.ID, a.Name, AuthorModels = a.Authors.Select(name => new { Name = name }) };

            api.MapGet("/sections", () => data.Sections);
            api.MapGet("/sections/{id:int}/topics", (int id) => data.Sections.Where(s => s.ID == id)
                .Select(s => new { s.ID, s.Name, Topics = data.Topics.Where(t => t.SectionID == id) }).FirstOrDefault());
            api.MapGet("/topics/{id:int}/articles", (int id) => data.Topics.Where(t => t.ID == id)
                .Select(t => new { t.ID, t.Name, t.SectionID, Articles = data.Articles.Where(a => a.TopicID == id).Select(a => new { a.ID, a.Name }) }).FirstOrDefault());
            api.MapGet("/articles/newest", () => data.Articles.OrderByDescending(a => a.Date).Take(5).Select(ForList));
            api.MapGet("/articles/search", (string text) => data.Articles
                .Where(a => !string.IsNullOrWhiteSpace(text) && a.Name.Contains(text, StringComparison.OrdinalIgnoreCase)).Select(ForList));
            api.MapGet("/articles/{id:int}", (int id, string fontSize) => data.Articles.Where(a => a.ID == id).Select(a => new
            {
                a.ID,
                a.Name,
                HTMLContent = $"<html><body style=\"font-size:{FontSizes.GetValueOrDefault(fontSize ?? "default", "100%")}\"><h1>{a.Name}</h1>{a.Body}</body></html>"
            }).FirstOrDefault());
            api.MapGet("/biblebooks", () => data.BibleBooks);
            api.MapGet("/biblebooks/{id:int}/articles", (int id) => data.Discrepancies.Where(d => d.BookID == id)
                .Join(data.Articles, d => d.ArticleID, a => a.ID, (d, a) => new { a.ID, a.Name, d.Scriptures }));

            app.Start();
            return app;
        }
    }
}
