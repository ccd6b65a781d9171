/*
 * Shows a full-window overlay for multi-selecting albums, tracks, artists or playlists, then
 * applies one operation to the chosen items: share, delete, add to a playlist, or add to or remove
 * from the current playlist. The constructor builds a header row with a count label, a title
 * label, Cancel and Done. Below it come a select-all bar and a CollectionView whose item template
 * depends on T, and the view then adds itself to the window. SelectionChanged events keep
 * itemCount, each model's selected flag and selectedItemList in step. selectedItemList holds track
 * IDs, expanded from artists and albums, or playlist IDs as strings, and OnDone hands it to the
 * view model or data providers. Cancel, the back key and most Done branches clear the selection
 * and remove the view from the window.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Tizen;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Binding;
using Tizen.NUI.Components;
using MusicPlayer.Models;
using MusicPlayer.TextResources;
using MusicPlayer.Common;
using MusicPlayer.Core;
using MusicPlayer.ViewModels;
using MusicPlayer.Views.Utils;
using Tizen.Content.MediaContent;
using Button = Tizen.NUI.Components.Button;

namespace MusicPlayer.Views
{
    /// <summary>
    /// SelectorView handles track selection view.
    /// </summary>
    class SelectorView<T> : View where T : new()
    {
        /// <summary>
        /// Horizontal paddings in SP, converted with SpToPx. Portrait or landscape is read from
        /// DeviceInfo only when the layouts are built, so a later rotation does not change them.
        /// </summary>
        private const int LandscapePadding = 64;
        private const int PortraitPadding = 32;
        private View topView;
        private View selAllView;
        private TextLabel selectedCountLabel;
        private TextLabel selectedTitleLabel;
        private CheckBox selAllButton;
        private Button cancelButton;
        private Button doneButton;
        private readonly CollectionView collectionView;
        /// <summary>
        /// Number of selected rows, not tracks. SelectionEvent changes it by the difference between
        /// selections, and select-all sets it to TotalCount or 0. It decides whether Done is
        /// enabled and whether the select-all box is checked.
        /// </summary>
        private int itemCount = 0;
        /// <summary>
        /// IDs handed to the chosen operation. For an album or artist row it holds the IDs of all
        /// its tracks, so Count can exceed itemCount. The property returns this same list instance.
        /// </summary>
        public List<string> selectedItemList;
        private readonly SelectorViewModel<T> viewModel;
        private readonly OperationViewType currentViewType;

        public SelectorView(OperationViewType viewType, SelectorViewModel<T> viewModel)
        {
            StyleName = "AppBackground";
            ThemeChangeSensitive = true;
            currentViewType = viewType;
            selectedItemList = new List<string>();
            this.viewModel = viewModel;
            WidthResizePolicy = ResizePolicyType.FillToParent;
            HeightResizePolicy = ResizePolicyType.FillToParent;
            Layout = new FlexLayout()
            {
                Direction = FlexLayout.FlexDirection.Column,
                ItemsAlignment = FlexLayout.AlignmentType.Center,
                Justification = FlexLayout.FlexJustification.FlexStart,
                Padding = DeviceInfo.IsPortrait ? new Extents(PortraitPadding, PortraitPadding, 0, 0).SpToPx() : new Extents(LandscapePadding, LandscapePadding, 0, 0).SpToPx(),
            };
            // Order matters. The labels and buttons are added into topView, so it must exist
            // first. AddButtons runs after AddSelectCountLabel because it anchors
            // selectedCountLabel to the cancel button. The collection view is added last so it
            // sits below the header and select-all bar in the column.
            topView = AddTopView();
            AddSelectCountLabel();
            AddButtons();
            selAllView = AddSelAllView();
            AddSelAllViewElements();
            collectionView = AddCollectionView();
            itemCount = 0;
            // The handler returns false, so this view reports touches as not consumed.
            TouchEvent += (_, _) => false;
            // The view attaches itself to the window; ClearSelectionAndRemove, CancelSelection and
            // DoneSelection detach it again.
            Window.Instance.Add(this);
            BackKeyPressed += OnBackKeyPressed;
        }

        private void OnBackKeyPressed(object sender, EventArgs e)
        {
            OnCancel();
        }

        public List<string> SelectedItemList
        {
            get => selectedItemList;
        }

        /// <summary>
        /// Buttons start disabled. Cancel is re-enabled right after creation, and Done is enabled
        /// only while at least one row is selected.
        /// </summary>
        private Button CreateButton(string translatableText)
        {
            return new Button("TextButton")
            {
                TranslatableText = translatableText,
                IsEnabled = false,
            };
        }

        /// <summary>
        /// RelativeLayout lets the labels and buttons be positioned relative to each other and to
        /// the row's right edge.
        /// </summary>
        private View AddTopView()
        {
            View topView = new View()
            {
                BackgroundColor = Color.Transparent,
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = 120.SpToPx(),
                Layout = new RelativeLayout(),
            };
            Add(topView);
            return topView;
        }

        private void AddSelectCountLabel()
        {
            selectedCountLabel = new TextLabel()
            {
                StyleName = "TitleText",
                HeightSpecification = 56.SpToPx(),
                PixelSize = 32.SpToPx(),
                FontFamily = "BreezeSans",
                HorizontalAlignment = HorizontalAlignment.Begin,
                VerticalAlignment = VerticalAlignment.Center,
                Ellipsis = true,
                Margin = new Extents(0, 4, 0, 0).SpToPx()
            };
            // The count label shows the view model's SelectedCount string, which this view
            // rewrites after every selection change.
            selectedCountLabel.BindingContext = viewModel;
            selectedCountLabel.SetBinding(TextLabel.TextProperty, "SelectedCount");
            topView.Add(selectedCountLabel);

            selectedTitleLabel = new TextLabel()
            {
                StyleName = "TitleText",
                HeightSpecification = 56.SpToPx(),
                PixelSize = 32.SpToPx(),
                FontFamily = "BreezeSans",
                HorizontalAlignment = HorizontalAlignment.Begin,
                VerticalAlignment = VerticalAlignment.Center,
                Ellipsis = true,
                Margin = new Extents(4, 0, 0, 0).SpToPx()
            };
            selectedTitleLabel.BindingContext = viewModel;
            selectedTitleLabel.SetBinding(TextLabel.TranslatableTextProperty, "SelectedTitle");
            topView.Add(selectedTitleLabel);

            // The title starts at the right edge of the count label (offset 1.0 of its target), so
            // it reads as one phrase after the number.
            RelativeLayout.SetLeftTarget(selectedTitleLabel, selectedCountLabel);
            RelativeLayout.SetLeftRelativeOffset(selectedTitleLabel, 1.0f);
        }

        private void AddButtons()
        {
            doneButton = CreateButton("IDS_DONE");
            doneButton.Margin = new Extents(40, 0, 0, 0).SpToPx();
            topView.Add(doneButton);
            doneButton.Clicked += (o, args) => { OnDone(); };
            // Done hugs topView's right edge. Cancel's right edge is pinned to Done's left edge
            // (offset 0), and the count label is limited to end at Cancel. The row therefore
            // reads: count, title, Cancel, Done.
            RelativeLayout.SetRightTarget(doneButton, topView);
            RelativeLayout.SetRightRelativeOffset(doneButton, 1.0f);
            RelativeLayout.SetHorizontalAlignment(doneButton, RelativeLayout.Alignment.End);
            RelativeLayout.SetVerticalAlignment(doneButton, RelativeLayout.Alignment.Center);

            cancelButton = CreateButton("IDS_CANCEL");
            cancelButton.Margin = new Extents(40, 0, 0, 0).SpToPx();
            cancelButton.IsEnabled = true;
            topView.Add(cancelButton);
            cancelButton.Clicked += (o, args) => { OnCancel(); };
            RelativeLayout.SetRightTarget(cancelButton, doneButton);
            RelativeLayout.SetRightRelativeOffset(cancelButton, 0.0F);
            RelativeLayout.SetHorizontalAlignment(cancelButton, RelativeLayout.Alignment.End);
            RelativeLayout.SetVerticalAlignment(cancelButton, RelativeLayout.Alignment.Center);

            // Needs selectedCountLabel to exist already, hence AddSelectCountLabel runs before
            // this method.
            RelativeLayout.SetRightTarget(selectedCountLabel, cancelButton);
            RelativeLayout.SetRightRelativeOffset(selectedCountLabel, 0.0F);
        }

        private void OnCancel()
        {
            ClearSelectionAndRemove();
        }

        private void OnDone()
        {
            Log.Error("MUSIC_PLAYER", "OnDone, Operation Type is: " + currentViewType);
            // Each branch passes SelectedItemList. For album and artist selections that list holds
            // track IDs, not album or artist IDs.
            if (currentViewType == OperationViewType.Share)
            {
                var shareCount = viewModel.ShareMediaList(SelectedItemList);
                Log.Debug("MUSIC_PLAYER", "Total shared items: " + shareCount);
                ClearSelectionAndRemove();
            }
            else if (currentViewType == OperationViewType.Delete)
            {
                // Playlists are identified by PlaylistId strings and deleted through
                // PlaylistManager. Every other T goes to track deletion with track IDs.
                if (typeof(T) == typeof(PlaylistModel))
                {
                    int deleteCount = PlaylistManager.Instance.DeletePlaylists(SelectedItemList);
                    Log.Debug("MUSIC_PLAYER", "Total playlist deleted: " + deleteCount);
                }
                else
                {
                    var deleteCount = TrackDataProvider.DeleteTrackList(SelectedItemList);
                    Log.Debug("MUSIC_PLAYER", "Total tracks deleted: " + deleteCount);
                }
                ClearSelectionAndRemove();
            }
            else if (currentViewType == OperationViewType.AddToPlaylist)
            {
                // This branch does not remove the view itself. It opens a playlist selector, and
                // this overlay stays in the window with its selection until that selector reports
                // Added. Any other status leaves everything in place.
                var playlistSelector = new PlaylistSelectorView(viewModel.GetPlaylistSelectorViewModel(SelectedItemList));

                playlistSelector.PlaylistMemberAdd += (o, e) =>
                {
                    if (e.PlaylistAddStatus == PlaylistMemberAddStatus.Added)
                    {
                        ClearSelectionAndRemove();
                    }
                };
            }
            else if (currentViewType == OperationViewType.AddToCurrentPlaylist)
            {
                viewModel.AddMediaToPlaylist(SelectedItemList);
                ClearSelectionAndRemove();
            }
            else if (currentViewType == OperationViewType.RemoveFromCurrentPlaylist)
            {
                viewModel.RemoveMediaFromPlaylist(SelectedItemList);
                ClearSelectionAndRemove();
            }
        }

        /// <summary>
        /// Clears the collection's selection before detaching the view from the window.
        /// </summary>
        private void ClearSelectionAndRemove()
        {
            collectionView.SelectedItems.Clear();
            Window.Instance.Remove(this);
        }

        private View AddSelAllView()
        {
            View selAllView = new View()
            {
                StyleName = "SelectAllBg",
                ThemeChangeSensitive = true,
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = 108.SpToPx(),
                Margin = new Extents(0, 0, 0, 40).SpToPx(),
                Layout = new LinearLayout()
                {
                    LinearOrientation = LinearLayout.Orientation.Horizontal,
                    HorizontalAlignment = HorizontalAlignment.Begin,
                    VerticalAlignment = VerticalAlignment.Center,
                    Padding = DeviceInfo.IsPortrait ? new Extents(PortraitPadding, PortraitPadding, 34, 34).SpToPx() : new Extents(LandscapePadding, LandscapePadding, 34, 34).SpToPx(),
                }
            };
            Add(selAllView);
            return selAllView;
        }

        private void AddSelAllViewElements()
        {
            // The right margin reuses PortraitPadding in both orientations.
            selAllButton = new CheckBox()
            {
                Size2D = new Size2D(36, 36).SpToPx(),
                Margin = new Extents(0, PortraitPadding, 2, 2).SpToPx(),
            };
            selAllView.Add(selAllButton);
            selAllButton.Clicked += OnSelAllClicked;

            TextLabel selectAllLabel = new TextLabel()
            {
                StyleName = "LabelText",
                TranslatableText = "IDS_SELECT_ALL",
                HeightSpecification = 56.SpToPx(),
                PixelSize = 32.SpToPx(),
                FontFamily = "BreezeSans",
                HorizontalAlignment = HorizontalAlignment.Begin,
                VerticalAlignment = VerticalAlignment.Center,
                Ellipsis = true,
            };
            selAllView.Add(selectAllLabel);
        }

        /// <summary>
        /// IsSelected already holds the state after the click. When checked, every row in
        /// ItemsSource that is not yet selected is added to SelectedItems; the Contains check
        /// avoids adding a row twice. itemCount is then overwritten with TotalCount. For example,
        /// with 10 rows and 3 already selected it becomes 10. If TotalCount is 0, Done keeps its
        /// previous state. When unchecked, the selection, count and ID list are all reset directly.
        /// </summary>
        private void OnSelAllClicked(object sender, ClickedEventArgs e)
        {
            if (selAllButton.IsSelected == true)
            {
                foreach (var item in collectionView.ItemsSource)
                {
                    if (!collectionView.SelectedItems.Contains(item))
                    {
                        collectionView.SelectedItems.Add(item);
                    }
                }
                itemCount = viewModel.TotalCount;
                if (itemCount > 0)
                {
                    doneButton.IsEnabled = true;
                }
            }
            else
            {
                doneButton.IsEnabled = false;
                collectionView.SelectedItems.Clear();
                itemCount = 0;
                selectedItemList.Clear();
            }
            // Keeps the header label in step with itemCount, whichever branch ran.
            viewModel.SelectedCount = itemCount.ToString();
            Log.Debug("MUSIC_PLAYER", "Total tracks selected " + selectedItemList.Count);
        }

        /// <summary>
        /// Same effect as ClearSelectionAndRemove, exposed for callers outside the class;
        /// DoneSelection below does the same.
        /// </summary>
        public void CancelSelection()
        {
            collectionView.SelectedItems.Clear();
            Window.Instance.Remove(this);
        }

        public void DoneSelection()
        {
            collectionView.SelectedItems.Clear();
            Window.Instance.Remove(this);
        }

        /// <summary>
        /// Creates the multi-select list and registers SelectionEvent, which keeps the selection
        /// bookkeeping current.
        /// </summary>
        private CollectionView AddCollectionView()
        {
            var collectionView = new CollectionView()
            {
                ThemeChangeSensitive = true,
                StyleName = "ListBackground",
                WidthSpecification = LayoutParamPolicies.MatchParent,
                ItemsLayouter = new LinearLayouter(),
                ScrollingDirection = ScrollableBase.Direction.Vertical,
                HeightSpecification = LayoutParamPolicies.WrapContent,
                SelectionMode = ItemSelectionMode.Multiple,
            };
            // Set event handling for showing and hiding the scrollbar
            collectionView.ScrollDragStarted += (o, e) =>
            {
                collectionView.HideScrollbar = false;
            };
            collectionView.ScrollAnimationEnded += (o, e) =>
            {
                collectionView.HideScrollbar = true;
            };

            Add(collectionView);

            // Grow and shrink factors of 1 let the list take whatever height remains below the
            // header and select-all bar.
            FlexLayout.SetFlexGrow(collectionView, 1);
            FlexLayout.SetFlexShrink(collectionView, 1);
            // One template per supported T. Bindings are by property name on each item in
            // ListViewModel. Playlists bind their check box to PlaylistIsSelected rather than
            // IsSelected. For any other T, neither template nor items source is set.
            if (typeof(T) == typeof(MusicAlbum))
            {
                collectionView.ItemTemplate = new DataTemplate(() =>
                {
                    var itemLayout = new SelectListLayout();
                    itemLayout.Icon.SetBinding(ImageView.ResourceUrlProperty, "AlbumArtPath");
                    itemLayout.TitleLabel.SetBinding(TextLabel.TextProperty, "AlbumName");
                    itemLayout.SubtitleLabel.SetBinding(TextLabel.TextProperty, "ArtistName");
                    itemLayout.Checkbox.SetBinding(Button.IsSelectedProperty, "IsSelected");
                    return itemLayout;
                });
                collectionView.ItemsSource = viewModel.ListViewModel;
            }
            else if (typeof(T) == typeof(Track))
            {
                collectionView.ItemTemplate = new DataTemplate(() =>
                {
                    var itemLayout = new SelectListLayout();
                    itemLayout.Icon.SetBinding(ImageView.ResourceUrlProperty, "ThumbnailPath");
                    itemLayout.TitleLabel.SetBinding(TextLabel.TextProperty, "TrackTitle");
                    itemLayout.SubtitleLabel.SetBinding(TextLabel.TextProperty, "ArtistName");
                    itemLayout.Checkbox.SetBinding(Button.IsSelectedProperty, "IsSelected");
                    return itemLayout;
                });
                collectionView.ItemsSource = viewModel.ListViewModel;
            }
            else if (typeof(T) == typeof(Artist))
            {
                collectionView.ItemTemplate = new DataTemplate(() =>
                {
                    var itemLayout = new SelectListLayout();
                    itemLayout.Icon.SetBinding(ImageView.ResourceUrlProperty, "AlbumArtPath");
                    itemLayout.TitleLabel.SetBinding(TextLabel.TextProperty, "ArtistName");
                    // Artist rows show an album count and a track count, each followed by a
                    // translatable word label.
                    itemLayout.SubtitleLabel.SetBinding(TextLabel.TextProperty , "AlbumCount");
                    itemLayout.SubtitleLabel2.SetBinding(TextLabel.TranslatableTextProperty , "AlbumTitle");
                    itemLayout.SubtitleLabel3.SetBinding(TextLabel.TextProperty , "TrackCount");
                    itemLayout.SubtitleLabel4.SetBinding(TextLabel.TranslatableTextProperty , "TrackTitle");
                    itemLayout.Checkbox.SetBinding(Button.IsSelectedProperty, "IsSelected");
                    return itemLayout;
                });
                collectionView.ItemsSource = viewModel.ListViewModel;
            }
            else if (typeof(T) == typeof(PlaylistModel))
            {
                collectionView.ItemTemplate = new DataTemplate(() =>
                {
                    var itemLayout = new SelectListLayout();
                    itemLayout.Icon.SetBinding(ImageView.ResourceUrlProperty, "PlaylistThumbnailPath");
                    itemLayout.TitleLabel.SetBinding(TextLabel.TextProperty, "PlaylistName");
                    itemLayout.SubtitleLabel.SetBinding(TextLabel.TextProperty, "PlaylistTrackCount");
                    itemLayout.SubtitleLabel2.SetBinding(TextLabel.TranslatableTextProperty, "PlaylistTrackTitle");
                    itemLayout.Checkbox.SetBinding(Button.IsSelectedProperty, "PlaylistIsSelected");
                    return itemLayout;
                });
                collectionView.ItemsSource = viewModel.ListViewModel;
            }
            collectionView.SelectionChanged += SelectionEvent;
            return collectionView;
        }

        /// <summary>
        /// Both selection snapshots are copied into lists, then diffed. Rows that left the
        /// selection are handled first: decrement itemCount, clear the model's flag and remove its
        /// IDs. Rows that newly joined are then added the same way in reverse. Example: previous
        /// {A, B} and current {B, C} removes A and adds C, leaving itemCount unchanged. Null
        /// entries are skipped in both passes.
        /// </summary>
        public void SelectionEvent(object sender, SelectionChangedEventArgs ev)
        {
            var previousSelection = new List<object>(ev.PreviousSelection);
            var currentSelection = new List<object>(ev.CurrentSelection);

            foreach (var item in previousSelection)
            {
                if (item != null && !currentSelection.Contains(item))
                {
                    itemCount--;
                    if (item is Track track)
                    {
                        track.IsSelected = false;
                        // List.Remove drops only the first matching ID. A track added by two
                        // selected rows stays in the list until both rows are deselected.
                        selectedItemList.Remove(track.Id);
                    }
                    else if (item is Artist artist)
                    {
                        artist.IsSelected = false;
                        string artistName = artist.ArtistName;
                        // An artist whose name equals the IDS_UNKNOWN resource text is looked up
                        // with an empty name, matching how unknown artists are queried from
                        // ArtistDataProvider.
                        if (artistName == Resources.IDS_UNKNOWN)
                        {
                            artistName = string.Empty;
                        }
                        List<AudioInfo> allArtistTracks = ArtistDataProvider.GetArtistTrackList(artistName);
                        foreach (var artistTrackInfo in allArtistTracks)
                        {
                            if (artistTrackInfo != null)
                            {
                                selectedItemList.Remove(artistTrackInfo.Id);
                            }
                        }
                    }
                    else if (item is MusicAlbum album)
                    {
                        album.IsSelected = false;
                        // Album rows are expanded into the IDs of all their tracks. The lookup
                        // runs again on each selection change, so it reflects the current media
                        // content.
                        var albumTracks = AlbumDataProvider.GetAlbumTrackList(album.Id);
                        foreach (var albumTrackInfo in albumTracks)
                        {
                            if (albumTrackInfo != null)
                            {
                                selectedItemList.Remove(albumTrackInfo.Id);
                            }
                        }
                    }
                    else if (item is PlaylistModel playlist)
                    {
                        playlist.PlaylistIsSelected = false;
                        // Playlist IDs are stored as strings so they share the same list with
                        // track IDs; DeletePlaylists receives them in that form.
                        selectedItemList.Remove(playlist.PlaylistId.ToString());
                    }
                }
            }
            foreach (var item in currentSelection)
            {
                if (item != null && !previousSelection.Contains(item))
                {
                    itemCount++;
                    if (item is Track track)
                    {
                        track.IsSelected = true;
                        selectedItemList.Add(track.Id);
                    }
                    else if (item is Artist artist)
                    {
                        artist.IsSelected = true;
                        string artistName = artist.ArtistName;
                        if (artistName == Resources.IDS_UNKNOWN)
                        {
                            artistName = string.Empty;
                        }
                        // Mirrors the removal path: the same empty-name rule applies, and every
                        // non-null track of the artist is appended. Duplicates are kept if another
                        // selected row already added them.
                        List<AudioInfo> allArtistTracks = ArtistDataProvider.GetArtistTrackList(artistName);
                        foreach (var artistTrackInfo in allArtistTracks)
                        {
                            if (artistTrackInfo != null)
                            {
                                selectedItemList.Add(artistTrackInfo.Id);
                            }
                        }
                    }
                    else if (item is MusicAlbum album)
                    {
                        album.IsSelected = true;
                        var albumTracks = AlbumDataProvider.GetAlbumTrackList(album.Id);
                        foreach (var albumTrackInfo in albumTracks)
                        {
                            if (albumTrackInfo != null)
                            {
                                selectedItemList.Add(albumTrackInfo.Id);
                            }
                        }
                    }
                    else if (item is PlaylistModel playlist)
                    {
                        playlist.PlaylistIsSelected = true;
                        selectedItemList.Add(playlist.PlaylistId.ToString());
                    }
                }
            }

            viewModel.SelectedCount = itemCount.ToString();
            // Done is usable only while at least one row is selected.
            doneButton.IsEnabled = itemCount != 0 ? true : false;
            Log.Debug("MUSIC_PLAYER", "Total tracks selected " + selectedItemList.Count);
            // The select-all box mirrors whether every row is selected. For example, TotalCount 5
            // and itemCount 5 checks it, and deselecting one row (itemCount 4) unchecks it.
            selAllButton.IsSelected = itemCount == viewModel.TotalCount ? true : false;
        }
    }
}
