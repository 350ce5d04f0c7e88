// Stand-in for Android.App (Mono.Android): only the members the app calls; TextDevice plays the OS.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using StandIn;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Icon { get; set; }
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Activity : Context
    {
        public Activity()
        {
            LayoutInflater = new LayoutInflater(this);
            ActionBar = new ActionBar(this);
        }

        public Intent Intent { get; set; }
        public ActionBar ActionBar { get; }
        public LayoutInflater LayoutInflater { get; }
        internal View ContentView { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        internal void Create() => OnCreate(null);

        public void SetContentView(int layoutResID) => ContentView = LayoutInflater.Inflate(layoutResID, null);

        /// <summary>Looks in the content view, then in the action bar's custom view.</summary>
        public T FindViewById<T>(int id) where T : View => ContentView?.FindViewById<T>(id) ?? ActionBar.CustomView?.FindViewById<T>(id);

        /// <summary>
        /// Only InputMethodService gives a manager here; Android also returns its other system
        /// services, where this stub gives null.
        /// </summary>
        public object GetSystemService(string name) => name == InputMethodService ? new InputMethodManager() : null;
    }

    [Flags]
    public enum ActionBarDisplayOptions { ShowCustom = 16 }

    public class ActionBar
    {
        readonly Activity _activity;

        internal ActionBar(Activity activity) => _activity = activity;

        internal View CustomView { get; private set; }

        /// <summary>
        /// These setters do nothing here; Android applies each of them to the action bar.
        /// </summary>
        public void SetBackgroundDrawable(Drawable d) { }
        public void SetDisplayShowHomeEnabled(bool showHome) { }
        public void SetDisplayShowTitleEnabled(bool showTitle) { }
        public void SetDisplayOptions(ActionBarDisplayOptions options, ActionBarDisplayOptions mask) { }
        public void SetCustomView(int resId) => CustomView = _activity.LayoutInflater.Inflate(resId, null);
    }

    public class AlertDialog
    {
        string _message;
        readonly List<(string, EventHandler<DialogClickEventArgs>)> _buttons = new();

        public void Show() => TextDevice.Current.Offer(_message, _buttons.ConvertAll(b => (b.Item1, (Action)(() => b.Item2(this, new DialogClickEventArgs())))));

        public class Builder
        {
            readonly AlertDialog _dialog = new AlertDialog();

            public Builder(Context context) { }

            public Builder SetMessage(string message)
            {
                _dialog._message = message;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog._buttons.Add((text, handler));
                return this;
            }

            /// <summary>
            /// A negative button is just one more choice here, in the same list as the positive
            /// one.
            /// </summary>
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(text, handler);

            public AlertDialog Create() => _dialog;
        }
    }
}
