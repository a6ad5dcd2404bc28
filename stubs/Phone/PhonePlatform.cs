// Stand-in for the phone: Xamarin.Forms' Android and iOS platforms do not run on this machine.
// It installs the platform services that the shared code calls, shows the app's pages (enables
// them and prints them), and holds each alert, action sheet and URI the app shows until the
// user, that is the example host or a test, takes it. Main-thread calls run at once, one at a time.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public class PhonePlatform : IPlatformServices
    {
        static readonly object mainThread = new object();
        static PhonePlatform installed;
        readonly HashSet<Page> shownPages = new HashSet<Page>();

        public static BlockingCollection<AlertArguments> Alerts { get; private set; }
        public static BlockingCollection<ActionSheetArguments> ActionSheets { get; private set; }
        public static BlockingCollection<Uri> Uris { get; private set; }

        public string RuntimePlatform { get; private set; }

        /// <summary>
        /// Boots the phone as Android or iOS. What an earlier boot showed or timed stops.
        /// </summary>
        public static void Install(string runtimePlatform = Device.Android)
        {
            installed = new PhonePlatform { RuntimePlatform = runtimePlatform };
            Alerts = new BlockingCollection<AlertArguments>();
            ActionSheets = new BlockingCollection<ActionSheetArguments>();
            Uris = new BlockingCollection<Uri>();
            Device.PlatformServices = installed;
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();

            installed.Subscribe();
        }

        /// <summary>
        /// Holds the alerts and action sheets of the pages this boot shows.
        /// </summary>
        void Subscribe()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) =>
            {
                if (!IsShown(page))
                    return;
                Console.WriteLine("alert: " + alert.Title + ": " + alert.Message + " [" + alert.Accept + (alert.Cancel == null ? "" : " | " + alert.Cancel) + "]");
                Alerts.Add(alert);
            });
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, sheet) =>
            {
                if (!IsShown(page))
                    return;
                Console.WriteLine("action sheet: " + sheet.Title + " [" + string.Join(" | ", sheet.Buttons) + " | " + sheet.Cancel + "]");
                ActionSheets.Add(sheet);
            });
        }

        /// <summary>
        /// Shows the app, as the phone's LoadApplication does, and starts it.
        /// </summary>
        public static void Start(Application app)
        {
            PhonePlatform platform = installed;
            app.DescendantAdded += (sender, e) => platform.Show(e.Element);
            app.ModalPushed += (sender, e) => platform.Show(e.Modal);
            platform.ShowTree(app.MainPage);
            app.SendStart();
        }

        bool IsShown(Page page)
        {
            lock (shownPages)
                return installed == this && shownPages.Contains(page);
        }

        void Show(Element element)
        {
            if (element is Page page)
            {
                lock (shownPages)
                    shownPages.Add(page);
                Console.WriteLine("page: " + page.GetType().Name + (string.IsNullOrEmpty(page.Title) ? "" : " \"" + page.Title + "\""));
                page.IsPlatformEnabled = true;
                // The page on top of the navigation appears, with its current tab.
                if (page.Parent is NavigationPage || page.Parent is Application)
                    ((IPageController)page).SendAppearing();
            }
        }

        void ShowTree(Element element)
        {
            Show(element);
            foreach (Element child in ((IElementController)element).LogicalChildren)
                ShowTree(child);
        }

        public bool IsInvokeRequired => false;

        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

        public void BeginInvokeOnMainThread(Action action)
        {
            lock (mainThread)
                action();
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(state =>
            {
                bool again = false;
                BeginInvokeOnMainThread(() => again = installed == this && callback());
                if (again)
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
                else
                    timer.Dispose();
            }, null, interval, Timeout.InfiniteTimeSpan);
        }

        public void OpenUriAction(Uri uri)
        {
            Console.WriteLine("uri: " + uri.OriginalString);
            Uris.Add(uri);
        }

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 12;
                case NamedSize.Medium: return 16;
                case NamedSize.Large: return 20;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();

        public Ticker CreateTicker() => throw new NotSupportedException("the phone stand-in has no animations");
        public string GetHash(string input) => throw new NotSupportedException();
        public string GetMD5Hash(string input) => throw new NotSupportedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException("the phone stand-in has no network");
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void QuitApplication() => throw new NotSupportedException();

        class SystemResources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }
    }
}
