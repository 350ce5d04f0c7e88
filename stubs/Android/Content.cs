// Stand-in for Android.Content, Android.Content.PM, Android.OS, Android.Net, Android.Graphics and Android.Runtime (Mono.Android).
using System;
using System.Collections.Generic;
using StandIn;

namespace Android.Content
{
    public abstract class Context
    {
        public const string InputMethodService = "input_method";

        public void StartActivity(Intent intent) => TextDevice.Current.StartActivity(intent);
    }

    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";

        readonly Dictionary<string, string> _extras = new();

        public Intent(Context packageContext, Type type) => Component = type;

        public Intent(string action, Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        internal Type Component { get; }
        public string Action { get; }
        public Net.Uri Data { get; }

        public Intent PutExtra(string name, string value)
        {
            _extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name) => _extras.GetValueOrDefault(name);

        /// <summary>
        /// The flags are dropped here; Android's AddFlags adds them to the intent.
        /// </summary>
        public Intent AddFlags(ActivityFlags flags) => this;
    }

    [Flags]
    public enum ActivityFlags { NewTask = 0x10000000 }

    public class DialogClickEventArgs : EventArgs { }

    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { KeyboardHidden = 32, Orientation = 128, ScreenSize = 1024 }
}

namespace Android.OS
{
    public class Bundle { }

    public interface IBinder { }
}

namespace Android.Net
{
    public class Uri
    {
        readonly string _uri;

        Uri(string uri) => _uri = uri;

        public static Uri Parse(string uriString) => new Uri(uriString);

        public override string ToString() => _uri;
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        /// <summary>
        /// The channels are ignored, unlike Android's Color, which keeps them.
        /// </summary>
        public Color(int r, int g, int b) { }
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable { }

    public class ColorDrawable : Drawable
    {
        /// <summary>
        /// The color is dropped, so nothing is painted, unlike Android.
        /// </summary>
        public ColorDrawable(Color color) { }
    }
}

namespace Android.Runtime
{
    /// <summary>Marks a type bound to a Java object; the app only names this namespace.</summary>
    public interface IJavaObject { }
}
