// Stand-in for the toolkit's pages, navigator, app bar, menu and animated images: a navigator
// holds a stack of pages and the screen shows its top page; a posted menu covers the window with
// a scrim (a tap on it dismisses the menu) and holds its items; a lottie view keeps its file and
// whether it plays, and draws nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using Tizen.NUI.BaseComponents;

namespace Tizen.NUI.Components
{
    public class Page : Control
    {
    }

    public class ContentPage : Page
    {
        private AppBar appBar;
        private View content;

        public AppBar AppBar
        {
            get => appBar;
            set
            {
                Remove(appBar);
                appBar = value;
                if (value != null)
                {
                    Add(value);
                    value.LowerToBottom();
                }
            }
        }

        public View Content
        {
            get => content;
            set
            {
                Remove(content);
                content = value;
                Add(value);
            }
        }
    }

    public class Navigator : Control
    {
        private readonly List<Page> pages = new List<Page>();

        public int PageCount => pages.Count;

        public void Push(Page page)
        {
            pages.Add(page);
            Add(page);
        }

        public Page Pop()
        {
            var page = Peek();
            if (page == null)
            {
                return null;
            }
            pages.Remove(page);
            Remove(page);
            return page;
        }

        public Page Peek() => pages.LastOrDefault();

        /// <summary>Only the top page is on the screen.</summary>
        internal override IEnumerable<View> ShownChildren() => ChildList.Where(c => !(c is Page) || c == Peek());
    }

    public static class NUIWindowExtentions
    {
        private static readonly global::System.Runtime.CompilerServices.ConditionalWeakTable<Window, Navigator> navigators =
            new global::System.Runtime.CompilerServices.ConditionalWeakTable<Window, Navigator>();

        /// <summary>The window's navigator, made and added to the window on first use.</summary>
        public static Navigator GetDefaultNavigator(this Window window)
        {
            if (!navigators.TryGetValue(window, out var navigator) || navigator.Disposed)
            {
                navigators.AddOrUpdate(window, navigator = new Navigator { WidthResizePolicy = ResizePolicyType.FillToParent, HeightResizePolicy = ResizePolicyType.FillToParent });
                window.Add(navigator);
            }
            return navigator;
        }
    }

    public class AppBar : Control
    {
        private View navigationContent;
        private View titleContent;
        private View actionContent;

        public AppBar()
        {
            TitleContent = new TextLabel();
        }

        public bool AutoNavigationContent { get; set; } = true;

        public string Title
        {
            get => (titleContent as TextLabel)?.Text;
            set
            {
                if (titleContent is TextLabel label)
                {
                    label.Text = value;
                }
            }
        }

        public View NavigationContent
        {
            get => navigationContent;
            set => navigationContent = Swap(navigationContent, value);
        }

        public View TitleContent
        {
            get => titleContent;
            set => titleContent = Swap(titleContent, value, navigationContent);
        }

        /// <summary>The view after the title; a plain view until the app sets one.</summary>
        public View ActionContent
        {
            get => actionContent ?? (ActionContent = new View());
            set => actionContent = Swap(actionContent, value, navigationContent, titleContent);
        }
    }

    public class AppBarStyle : ControlStyle, IDisposable
    {
        public ButtonStyle BackButton { get; set; } = new ButtonStyle();

        public void Dispose() { }
    }

    public class MenuStyle : ControlStyle
    {
    }

    public class Menu : Control
    {
        private IEnumerable<MenuItem> items;
        private readonly View content = new View();

        public Menu()
        {
            Scrim = new View { Name = "Scrim", WidthResizePolicy = ResizePolicyType.FillToParent, HeightResizePolicy = ResizePolicyType.FillToParent };
            Scrim.TouchEvent += (s, e) =>
            {
                if (e.Touch.GetState(0) == PointStateType.Up)
                {
                    Dismiss();
                }
                return true;
            };
            Add(Scrim);
            Add(content);
        }

        public Menu(string style) : this()
        {
            StyleName = style;
        }

        public Menu(MenuStyle style) : this()
        {
            ApplyStyle(style);
        }

        /// <summary>The view behind the menu that takes touches outside it.</summary>
        protected View Scrim { get; }

        /// <summary>
        /// Anchor and the two positions relative to it are only stored, and Post never uses them to
        /// place the menu, unlike NUI, which positions the menu next to its anchor.
        /// </summary>
        public View Anchor { get; set; }

        public RelativePosition HorizontalPositionToAnchor { get; set; }

        public RelativePosition VerticalPositionToAnchor { get; set; }

        /// <summary>
        /// Only End is defined in this stub, while NUI's enum also has Start and Center.
        /// </summary>
        public enum RelativePosition
        {
            End,
        }

        /// <summary>The menu's items; the list set is the list returned.</summary>
        public IEnumerable<MenuItem> Items
        {
            get => items;
            set
            {
                foreach (var old in content.Children.ToList())
                {
                    content.Remove(old);
                }
                items = value;
                foreach (var item in value ?? Enumerable.Empty<MenuItem>())
                {
                    content.Add(item);
                }
            }
        }

        /// <summary>Shows the menu over the window.</summary>
        public void Post()
        {
            Hide();
            Window.Instance.Add(this);
            RaiseToTop();
            Show();
        }

        /// <summary>Takes the menu off the window.</summary>
        public void Dismiss()
        {
            if (!Disposed && Visibility)
            {
                Hide();
                Unparent();
            }
        }
    }

    public class MenuItem : Button
    {
        public MenuItem()
        {
        }

        public MenuItem(ButtonStyle style) : base(style)
        {
        }
    }
}

namespace Tizen.NUI.BaseComponents
{
    public class LottieAnimationView : ImageView
    {
        /// <summary>
        /// This stub ignores scale.
        /// </summary>
        public LottieAnimationView(float scale = 1.0f, bool shown = true)
        {
            if (!shown)
            {
                Hide();
            }
        }

        public string URL
        {
            get => ResourceUrl;
            set => ResourceUrl = value;
        }

        public int LoopCount { get; set; }
        public bool IsPlaying { get; private set; }

        /// <summary>
        /// SetMinMaxFrame is empty, LoopCount is never read, and Play and Stop only set IsPlaying,
        /// so no frames are drawn, unlike NUI, which plays the animation file.
        /// </summary>
        public void SetMinMaxFrame(int minFrame, int maxFrame) { }

        public void Play() => IsPlaying = true;

        public void Stop() => IsPlaying = false;

        internal override IEnumerable<string> HostState()
        {
            foreach (var s in base.HostState())
            {
                yield return s;
            }
            if (IsPlaying)
            {
                yield return "[playing]";
            }
        }
    }
}
