/*
 * Builds the window's content as a vertical stack: a title bar, a tab bar, a container holding the
 * four library views, and a container for the mini player. Picking a tab shows one content view
 * and makes it currentView, which the title, the more button and the back key all act on. Content
 * views report opened pages, which update the title, and requested operations, which create a
 * select view; when that view leaves the window, every tab's list is read again. The mini player
 * is placed when PlaybackHelper raises AddMiniPlayer, and explicit disposal unsubscribes from it
 * and hides it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MusicPlayer.Common;
using MusicPlayer.Core;
using MusicPlayer.Models;
using MusicPlayer.ViewModels;
using Tizen.Applications;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace MusicPlayer.Views
{
    /// <summary>
    /// The app's window content: the title bar with the more button, the tabs of the library
    /// (tracks, albums, artists, playlists), the picked tab's view and, once the full player has
    /// been left, the mini player. The back key closes an open page, else ends the app.
    /// </summary>
    internal class MainView : View
    {
        private readonly TextLabel titleLabel;
        private readonly List<Button> tabs = new List<Button>();
        private readonly List<BaseContentView> contentViews = new List<BaseContentView>();
        private readonly View miniPlayerContainer;
        /// <summary>
        /// The shown tab's view, set only by SelectTab; the constructor's SelectTab(0) makes it
        /// non-null before any handler can run.
        /// </summary>
        private BaseContentView currentView;
        /// <summary>
        /// The last menu built, dismissed before a tab switch, a new menu, an operation or the back
        /// key, so an old menu does not stay open over a changed view.
        /// </summary>
        private Menu moreMenu;

        public MainView()
        {
            StyleName = "AppBackground";
            ThemeChangeSensitive = true;
            WidthResizePolicy = ResizePolicyType.FillToParent;
            HeightResizePolicy = ResizePolicyType.FillToParent;
            Layout = new LinearLayout() { LinearOrientation = LinearLayout.Orientation.Vertical };

            var titleBar = CreateBar(120);
            titleLabel = new TextLabel()
            {
                StyleName = "TitleText",
                ThemeChangeSensitive = true,
                PixelSize = 40.SpToPx(),
                FontFamily = "BreezeSans",
                FontStyle = UIFontStyles.AllNormal,
                VerticalAlignment = VerticalAlignment.Center,
            };
            titleBar.Add(titleLabel);
            var moreButton = new Button()
            {
                Name = "MoreButton",
                Size2D = new Size2D(72, 72).SpToPx(),
                IconURL = Resources.GetImagePath() + "more.png",
            };
            moreButton.Clicked += (s, e) => ShowMoreMenu(moreButton);
            titleBar.Add(moreButton);
            Add(titleBar);

            var tabBar = CreateBar(96);
            Add(tabBar);
            var contentContainer = new View()
            {
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = LayoutParamPolicies.MatchParent,
            };
            Add(contentContainer);
            // Wraps its content, so it takes the mini player's height once PlaybackHelper adds the
            // player to it.
            miniPlayerContainer = new View()
            {
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = LayoutParamPolicies.WrapContent,
            };
            Add(miniPlayerContainer);

            // Views and tab names pair by index, which is also the tab order; index 0, the tracks
            // tab, is shown first.
            var views = new BaseContentView[] { new TracksView(), new AlbumsView(), new ArtistsView(), new PlaylistsView() };
            var names = new[] { "IDS_TRACKS", "IDS_ALBUMS", "IDS_ARTISTS", "IDS_PLAYLISTS" };
            for (int i = 0; i < views.Length; i++)
            {
                // Copied per iteration because the lambda would otherwise capture the shared loop
                // variable and see 4 (out of range) after the loop.
                int index = i;
                var tab = new Button() { TranslatableText = names[i] };
                tab.Clicked += (s, e) => SelectTab(index);
                tabBar.Add(tab);
                tabs.Add(tab);
                // UpdateTitle reads currentView, so a page opened in the shown tab renames the
                // title bar.
                views[i].SubContentViewAdded += (s, e) => UpdateTitle();
                views[i].OperationViewAdded += OnOperationViewAdded;
                contentContainer.Add(views[i]);
                contentViews.Add(views[i]);
            }
            SelectTab(0);

            PlaybackHelper.Instance.AddMiniPlayer += OnAddMiniPlayer;
            BackKeyPressed += OnBackKeyPressed;
        }

        private void SelectTab(int index)
        {
            moreMenu?.Dismiss();
            for (int i = 0; i < contentViews.Count; i++)
            {
                tabs[i].IsSelected = i == index;
                // The other tabs' views stay in the container but are hidden, so their lists and
                // open pages survive a tab switch.
                if (i == index)
                {
                    contentViews[i].ShowView();
                }
                else
                {
                    contentViews[i].HideView();
                }
            }
            currentView = contentViews[index];
            UpdateTitle();
        }

        /// <summary>
        /// The app's name, or the name of the open page.
        /// </summary>
        private void UpdateTitle()
        {
            // For example, after a tapped artist opens its page, the title shows that artist's
            // name until the back key closes the page.
            if (currentView.IsSubViewAdded)
            {
                // Cleared first so the plain page name is shown rather than a translated text id.
                titleLabel.TranslatableText = null;
                titleLabel.Text = currentView.GetSubContentTitle();
            }
            else
            {
                titleLabel.TranslatableText = "IDS_MUSIC";
            }
        }

        /// <summary>
        /// The more-menu with the operations of the shown list or page; none, no menu.
        /// </summary>
        private void ShowMoreMenu(View anchor)
        {
            moreMenu?.Dismiss();
            moreMenu = new Menu()
            {
                Anchor = anchor,
                HorizontalPositionToAnchor = Menu.RelativePosition.End,
                VerticalPositionToAnchor = Menu.RelativePosition.End,
            };
            // The view fills the items; a library tab with an empty list leaves Items unset, hence
            // the null check before posting.
            currentView.UpdateButtonMoreItems(moreMenu);
            if (moreMenu.Items != null && moreMenu.Items.Any())
            {
                moreMenu.Post();
            }
        }

        /// <summary>
        /// Opens the select view for the operation over the list's kind of items; the lists are
        /// read again when it closes.
        /// </summary>
        private void OnOperationViewAdded(object sender, OperationViewAddEventArgs e)
        {
            moreMenu?.Dismiss();
            // Matched on the list's runtime type; any other list type gives null and no select
            // view.
            View selector = e.ListViewModel switch
            {
                ListViewModel<Track> tracks => new SelectorView<Track>(e.ViewType, new SelectorViewModel<Track>(tracks, e.PlaylistId)),
                ListViewModel<MusicAlbum> albums => new SelectorView<MusicAlbum>(e.ViewType, new SelectorViewModel<MusicAlbum>(albums, e.PlaylistId)),
                ListViewModel<Artist> artists => new SelectorView<Artist>(e.ViewType, new SelectorViewModel<Artist>(artists, e.PlaylistId)),
                ListViewModel<PlaylistModel> playlists => new SelectorView<PlaylistModel>(e.ViewType, new SelectorViewModel<PlaylistModel>(playlists, e.PlaylistId)),
                _ => null,
            };
            if (selector != null)
            {
                selector.RemovedFromWindow += OnSelectorRemoved;
            }
        }

        private void OnSelectorRemoved(object sender, EventArgs e)
        {
            ((View)sender).RemovedFromWindow -= OnSelectorRemoved;
            // Reloading is skipped once this view is disposed, for example when a select view
            // leaves the window during termination.
            if (!Disposed)
            {
                foreach (var view in contentViews)
                {
                    // Every tab is reloaded, not just the shown one, because a change made through
                    // a select view can show in the other tabs' lists and counts.
                    view.ResetViewModel();
                }
            }
        }

        private void OnAddMiniPlayer(object sender, EventArgs e)
        {
            PlaybackHelper.Instance.ShowMiniPlayer(miniPlayerContainer);
        }

        private void OnBackKeyPressed(object sender, EventArgs e)
        {
            moreMenu?.Dismiss();
            // The back key first closes an open page in the shown tab and restores the title; only
            // with no page open does it end the app.
            if (currentView.IsSubViewAdded)
            {
                currentView.RemoveSubContentView();
                UpdateTitle();
                return;
            }
            Application.Current.Exit();
        }

        private static View CreateBar(int height)
        {
            return new View()
            {
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = height.SpToPx(),
                Layout = new LinearLayout()
                {
                    LinearOrientation = LinearLayout.Orientation.Horizontal,
                    VerticalAlignment = VerticalAlignment.Center,
                    Padding = new Extents(64, 64, 0, 0).SpToPx(),
                    CellPadding = new Size2D(40, 0),
                },
            };
        }

        /// <summary>
        /// Lets go of the player: the mini player leaves this view and no longer comes back here.
        /// </summary>
        protected override void Dispose(DisposeTypes type)
        {
            // A second Dispose call returns here, so the handlers are not removed twice.
            if (Disposed)
            {
                return;
            }
            // Other objects' events are touched only on explicit disposal, as OnTerminate does;
            // after this, AddMiniPlayer no longer places a player in this view.
            if (type == DisposeTypes.Explicit)
            {
                PlaybackHelper.Instance.AddMiniPlayer -= OnAddMiniPlayer;
                PlaybackHelper.Instance.HideMiniPlayer();
                BackKeyPressed -= OnBackKeyPressed;
            }
            base.Dispose(type);
        }
    }
}
