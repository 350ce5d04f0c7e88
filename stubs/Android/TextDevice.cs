// Stand-in for the Android OS: runs an app's activities on one UI thread, shows each screen as text and
// takes typed commands for the taps, clicks and typing of a user.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace StandIn
{
    public class TextDevice
    {
        const string Help = "commands: tap N | click ID | type ID TEXT | pick TEXT | link URL | back | quit";
        internal static TextDevice Current;

        readonly Looper _looper = new();
        readonly List<Activity> _stack = new();
        readonly List<string> _notices = new();
        (string Title, List<(string Text, Action Act)> Choices)? _offer;

        /// <summary>appFolder is the app's own folder, its personal folder (HOME) as Android gives each app one.</summary>
        public TextDevice(string appFolder)
        {
            Directory.CreateDirectory(appFolder);
            Environment.SetEnvironmentVariable("HOME", appFolder);
            Current = this;
        }

        Activity Top => _stack.LastOrDefault();

        /// <summary>Starts the activity whose [Activity] has MainLauncher and returns the first screen.</summary>
        public string Launch(Assembly app)
        {
            AppResources.Load(app);
            var main = app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            return Do(() => StartActivity(new Intent(null, main)));
        }

        public void Run(Assembly app, TextReader input, TextWriter output)
        {
            output.WriteLine(Launch(app));
            output.WriteLine(Help);
            string line;
            while (Top != null && (line = input.ReadLine()) != null && line.Trim() != "quit")
                output.WriteLine(Do(line));
        }

        /// <summary>Carries out one typed command and returns the screen that follows.</summary>
        public string Do(string command)
        {
            var words = command.Trim().Split(' ', 2);
            var argument = words.Length > 1 ? words[1].Trim() : "";
            var typed = argument.Split(' ', 2);
            Action action = Top == null ? null : words[0] switch
            {
                "tap" => Views().OfType<ListView>().FirstOrDefault() is ListView list && int.TryParse(argument, out var row) && row >= 0 && row < list.Adapter.Count ? () => list.Tap(row) : null,
                "click" => Views().OfType<Button>().FirstOrDefault(b => IdName(b) == argument) is Button button ? button.PerformClick : null,
                "type" => Views().OfType<EditText>().FirstOrDefault(e => IdName(e) == typed[0]) is EditText edit ? () => edit.Text = typed.Length > 1 ? typed[1] : "" : null,
                "pick" => _offer?.Choices.FirstOrDefault(c => c.Text == argument).Act is Action choice ? () => { _offer = null; choice(); } : null,
                "link" => Views().OfType<WebView>().FirstOrDefault() is WebView web ? () => web.FollowLink(argument) : null,
                "back" => Back,
                _ => null
            };
            return action == null ? Help : Do(action);
        }

        string Do(Action action)
        {
            _looper.Post(_ => action(), null);
            _looper.RunUntilIdle();
            return Screen();
        }

        void Back()
        {
            if (_offer != null)
                _offer = null;
            else
                _stack.RemoveAt(_stack.Count - 1);
        }

        /// <summary>A class intent starts that activity once the UI thread is free; any other is opened outside the app
        /// when the device has an app for its scheme: a browser and a mail app.</summary>
        internal void StartActivity(Intent intent)
        {
            if (intent.Component == null)
            {
                if (!new[] { "http:", "https:", "mailto:" }.Any(intent.Data.ToString().StartsWith))
                    throw new ActivityNotFoundException("No app handles " + intent.Data);
                _notices.Add($"opened outside the app: {intent.Data}");
                return;
            }
            _looper.Post(_ =>
            {
                if (Top?.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                    _stack.Remove(Top);
                var activity = (Activity)Activator.CreateInstance(intent.Component);
                activity.Intent = intent;
                _stack.Add(activity);
                activity.Create();
            }, null);
        }

        /// <summary>Shows a dialog or a popup menu: a title and choices picked by their text.</summary>
        internal void Offer(string title, List<(string, Action)> choices) => _offer = (title, choices);

        IEnumerable<View> Views() => Visible(Top.ActionBar.CustomView).Concat(Visible(Top.ContentView));

        static IEnumerable<View> Visible(View view) => view == null || view.Visibility != ViewStates.Visible
            ? Enumerable.Empty<View>()
            : view.Children.SelectMany(Visible).Prepend(view);

        string Screen()
        {
            var screen = new StringBuilder();
            _notices.ForEach(n => screen.AppendLine(">> " + n));
            _notices.Clear();
            if (Top == null)
                return screen.Append("(the app is closed)").ToString();
            screen.AppendLine($"== {Top.GetType().Name} == bar: " + Line(Top.ActionBar.CustomView));
            Print(Top.ContentView, screen);
            if (_offer is var (title, choices))
                screen.AppendLine($"?? {title} [" + string.Join("] [", choices.Select(c => c.Text)) + "]");
            return screen.ToString().TrimEnd();
        }

        static void Print(View view, StringBuilder screen)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
                return;
            if (view is ListView list)
            {
                for (int i = 0; i < list.Views.Count; i++)
                    screen.AppendLine($"#{i}{(list.Adapter.IsEnabled(i) ? "" : " (not tappable)")} " + Line(list.Views[i]));
                return;
            }
            if (Describe(view) is var text && text != "")
                screen.AppendLine(text);
            foreach (var child in view.Children)
                Print(child, screen);
        }

        /// <summary>A view and what it holds on one line, as the bar and a list row show.</summary>
        static string Line(View view) => string.Join(" ", Visible(view).Select(Describe).Where(s => s != ""));

        static string Describe(View view) => view switch
        {
            EditText edit => $"[{IdName(edit)}: {edit.Text}]",
            Button button => $"({IdName(button)}{Drawable(button.BackgroundResource)}{(button.Text == null ? "" : " " + button.Text)})",
            TextView text => text.Text ?? "",
            ImageView image => image.ImageResource == 0 ? "" : $"<{Drawable(image.ImageResource).Trim()}>",
            WebView web => web.Html ?? $"(loaded {web.Url})",
            _ => ""
        };

        static string IdName(View view) => AppResources.Name("Id", view.Id);

        static string Drawable(int id) => id == 0 ? "" : " " + AppResources.Name("Drawable", id);
    }

    /// <summary>The app's Resource class and its Resources folder, copied beside its assembly.</summary>
    static class AppResources
    {
        static Type _resource;
        static string _folder;

        internal static void Load(Assembly app)
        {
            _resource = app.GetTypes().Single(t => t.Name == "Resource");
            _folder = Path.Combine(Path.GetDirectoryName(app.Location), "Resources");
        }

        static IEnumerable<FieldInfo> Fields(string kind) => _resource.GetNestedType(kind).GetFields();

        internal static string Name(string kind, int id) => Fields(kind).FirstOrDefault(f => (int)f.GetValue(null) == id)?.Name;

        /// <summary>The id of a name or of a reference such as @+id/name.</summary>
        internal static int Id(string kind, string reference) => (int)Fields(kind).Single(f => f.Name == reference.Substring(reference.IndexOf('/') + 1)).GetValue(null);

        internal static XElement Xml(string kind, int id) => XElement.Load(Path.Combine(_folder, kind.ToLowerInvariant(), Name(kind, id) + ".xml"));
    }

    /// <summary>The UI thread's queue, as Android's main looper: posted callbacks and running async void methods.</summary>
    class Looper : SynchronizationContext
    {
        readonly BlockingCollection<(SendOrPostCallback, object)> _queue = new();
        int _running;

        public override void Post(SendOrPostCallback d, object state) => _queue.Add((d, state));

        public override void OperationStarted() => Interlocked.Increment(ref _running);

        public override void OperationCompleted() => Interlocked.Decrement(ref _running);

        /// <summary>Runs on this thread until nothing is queued and no async void method is running.</summary>
        public void RunUntilIdle()
        {
            var previous = Current;
            SetSynchronizationContext(this);
            try
            {
                while (_queue.TryTake(out var work, Volatile.Read(ref _running) > 0 ? 30000 : 0))
                    work.Item1(work.Item2);
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }
    }
}
