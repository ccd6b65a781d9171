/*
 * Shows an "add to playlist" flow as two modal dialogs on the main window. The constructor builds
 * the select dialog and adds it at once. Its "create" button swaps it for a create dialog, which
 * is rebuilt from scratch each time it opens and fully disposed when it closes. Picking a list
 * item asks the view model to add tracks, reports the result through PlaylistMemberAdd, and starts
 * a one-shot timer that disposes the whole view. Cancel and back key report Cancelled and dispose
 * at once, and Dispose tears down both dialog trees child by child.
 */
using MusicPlayer.Common;
using MusicPlayer.Models;
using MusicPlayer.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using Tizen.Multimedia;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;
using Tizen.NUI.Binding;

namespace MusicPlayer.Views
{
    /// <summary>
    /// Dialogs are attached to Window.Instance, not to this view, so this view is mainly an owner
    /// of their lifetimes. Call sites only need to construct it and listen to PlaylistMemberAdd.
    /// </summary>
    internal class PlaylistSelectorView : View
    {
        /// <summary>
        /// Content of the select dialog, built in this order: create button, separator, the
        /// empty-list label when there are no playlists, and the collection view. Dispose removes
        /// and disposes its children one by one.
        /// </summary>
        private View selectPlaylistContentArea;
        /// <summary>
        /// Content of the create dialog. It is null whenever that dialog is closed, because
        /// DeleteTheCreatePopup disposes it and clears the reference.
        /// </summary>
        private View createPlaylistContentArea;
        private View inputArea;
        private Button createNewPlaylistButton;
        private TextLabel noListText;
        /// <summary>
        /// Label under the name field. It starts with the too-many-characters text and is switched
        /// to the name-in-use text when CreatePlaylist fails.
        /// </summary>
        private TextLabel underText;
        private CollectionView collectionView;
        private View selectPlaylistActionArea;
        private Button selectPlaylistCancelButton;
        private View createPlaylistButtonArea;
        private Button createPlaylistCancelButton;
        private Button createPlaylistCreateButton;
        private AlertDialog selectPlaylistDialog;
        private AlertDialog createPlaylistDialog;
        private TextField textField;
        private Button crossButton;
        /// <summary>
        /// Supplies the playlist list, the selected item binding, the initial new-playlist name,
        /// and the add and create operations.
        /// </summary>
        private readonly PlaylistSelectorViewModel viewModel;
        /// <summary>
        /// Created but not started in the constructor. OnSelectionChange starts it after a
        /// successful add so that disposal happens on a later tick, not inside the selection
        /// handler that the collection view is still running.
        /// </summary>
        private Tizen.NUI.Timer disposeTimer;

        /// <summary>
        /// Tizen.NUI.Timer intervals are in milliseconds, so disposal follows a successful add by
        /// about a tenth of a second.
        /// </summary>
        private const int DisposeTimerInterval = 100;

        /// <summary>
        /// This class raises it only with Added (after a selection) or Cancelled (cancel button or
        /// back key). Handlers run before the select dialog is removed.
        /// </summary>
        public event EventHandler<PlaylistMemberAddEventArgs> PlaylistMemberAdd;

        public PlaylistSelectorView(PlaylistSelectorViewModel viewModel)
        {
            this.viewModel = viewModel;
            // Chooses between two dialog heights. With zero or one playlist the dialog is 544
            // tall, with two or more it is 652. AddSelectPlaylistContentArea repeats the same test
            // for the content height (216 or 324).
            var hasAtMostOnePlaylist = viewModel.ListViewModel.Count <= 1;

            // The content and action areas must exist before the dialog initializer below reads
            // them as Content and ActionContent.
            AddSelectPlaylistContentArea();
            AddSelectPlaylistCancelButton();

            selectPlaylistDialog = new AlertDialog()
            {
                StyleName = "Dialogs",
                WidthSpecification = (DeviceInfo.IsPortrait) ? Window.Instance.Size.Width - 64.SpToPx() : (int)(Window.Instance.Size.Width * 0.6f),
                HeightSpecification = (hasAtMostOnePlaylist ? 544.SpToPx() : 652.SpToPx()), //To fit playlist creation button
                Layout = new LinearLayout
                {
                    Padding = new Extents(80, 80, 40, 40).SpToPx(),
                    Margin = new Extents(32, 32, 0, 0).SpToPx(),
                    LinearOrientation = LinearLayout.Orientation.Vertical,
                    HorizontalAlignment = HorizontalAlignment.Begin,
                    VerticalAlignment = VerticalAlignment.Top
                },
                TitleContent = CreateAlertDialogTitle("IDS_ADD_TO_PLAYLIST"),
                Content = selectPlaylistContentArea,
                ActionContent = selectPlaylistActionArea
            };

            // The dialog becomes visible here, during construction, with no separate show call.
            Window.Instance.Add(selectPlaylistDialog);
            selectPlaylistDialog.BackKeyPressed += OnBackKeyPressed;

            disposeTimer = new Tizen.NUI.Timer(DisposeTimerInterval);
            // OnTimerTick returns false, so the timer stops after its first tick and the view is
            // disposed only once by this path.
            disposeTimer.Tick += OnTimerTick;
        }

        /// <summary>
        /// Both dialogs use this for their titles. The string is a translation key resolved by
        /// TranslatableText, not display text.
        /// </summary>
        private TextLabel CreateAlertDialogTitle(string titleText)
        {
            return new TextLabel()
            {
                Name = "AlertDialogTitle",
                StyleName = "LabelText",
                ThemeChangeSensitive = true,
                PixelSize = 40.SpToPx(),
                FontFamily = "BreezeSans",
                FontStyle = UIFontStyles.AllNormal,
                TranslatableText = titleText,
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
            };
        }

        private void OnBackKeyPressed(object sender, EventArgs e)
        {
            OnBackKey();
        }

        /// <summary>
        /// Disposing the whole view from the tick means the timer itself is disposed inside its own
        /// handler. Returning false keeps it from firing again.
        /// </summary>
        private bool OnTimerTick(object source, Tizen.NUI.Timer.TickEventArgs e)
        {
            Tizen.Log.Debug(AppConstants.LogTag, "Deleting the Playlist selector view");
            DeleteSelectorView();
            return false;
        }

        // Select Playlist

        private void AddSelectPlaylistContentArea()
        {
            // A column FlexLayout whose last child, the collection view, grows and shrinks to fill
            // whatever height is left below the create button and separator.
            selectPlaylistContentArea = new View()
            {
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = (viewModel.ListViewModel.Count <= 1 ? 216.SpToPx() : 324.SpToPx()), //To fit playlist creation button
                BackgroundColor = Color.Transparent,
                Layout = new FlexLayout()
                {
                    Direction = FlexLayout.FlexDirection.Column,
                    ItemsAlignment = FlexLayout.AlignmentType.FlexStart,
                    Justification = FlexLayout.FlexJustification.FlexStart,
                    Margin = new Extents(0, 0, 40, 0).SpToPx()
                }
            };

            AddCreatePlayListButton();

            // The "no playlist available" label is added only for an empty list. With one or more
            // playlists the collection view takes its place.
            if (viewModel.ListViewModel.Count == 0)
            {
                AddNoListText();
            }

            AddCollectionView();
        }

        private void AddCreatePlayListButton()
        {
            // The style name gives the button its look. IsEnabled = true here is only the starting
            // value until the binding below takes over.
            createNewPlaylistButton = new Button("PlaylistCreate")
            {
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = 108.SpToPx(),
                TextAlignment = HorizontalAlignment.Begin,
                IsEnabled = true,
                IsSelectable = false,
                ItemHorizontalAlignment = HorizontalAlignment.Begin,
                ItemVerticalAlignment = VerticalAlignment.Center
            };

            createNewPlaylistButton.TextAlignment = HorizontalAlignment.Begin;
            createNewPlaylistButton.BindingContext = viewModel;
            // Binds enablement to the view model's CanCreatePlaylist, so the view model decides
            // when new playlists may be created.
            createNewPlaylistButton.SetBinding(IsEnabledProperty, "CanCreatePlaylist");

            selectPlaylistContentArea.Add(createNewPlaylistButton);

            var sperator = new View()
            {
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = 2.SpToPx(),
                BackgroundColor = UIColors.ItemSeperator,
            };

            selectPlaylistContentArea.Add(sperator);

            createNewPlaylistButton.Clicked += CreateNewPlaylistButtonClicked;
        }

        private void CreateNewPlaylistButtonClicked(object sender, ClickedEventArgs e)
        {
            //The Create playlist popup opens up after removing the Select playlist popup
            RemoveTheSelectPopup();
            // Content must be built before the buttons: TextFieldTextChanged uses
            // createPlaylistCreateButton, which exists only after AddCreatePlaylistButtons.
            AddCreatePlaylistContentArea();
            AddCreatePlaylistButtons();

            createPlaylistDialog = new AlertDialog()
            {
                StyleName = "Dialogs",
                WidthSpecification = (DeviceInfo.IsPortrait) ? Window.Instance.Size.Width - 64.SpToPx() : (int)(Window.Instance.Size.Width * 0.6f),
                HeightSpecification = 465.SpToPx(),
                Layout = new LinearLayout
                {
                    Padding = new Extents(80, 80, 40, 40).SpToPx(),
                    Margin = new Extents(32, 32, 0, 0).SpToPx(),
                    LinearOrientation = LinearLayout.Orientation.Vertical,
                    HorizontalAlignment = HorizontalAlignment.Begin,
                    VerticalAlignment = VerticalAlignment.Top
                },
                TitleContent = CreateAlertDialogTitle("IDS_CREATE_PLAYLIST"),
                Content = createPlaylistContentArea,
                ActionContent = createPlaylistButtonArea
            };

            //Title text overlapping issue
            if (createPlaylistCancelButton.SizeWidth > createPlaylistDialog.SizeWidth / 2 - 40.SpToPx())
            {
                createPlaylistCancelButton.SizeWidth = (createPlaylistDialog.SizeWidth / 2) - 40.SpToPx();
                createPlaylistCreateButton.SizeWidth = (createPlaylistDialog.SizeWidth / 2) - 40.SpToPx();
            }

            Window.Instance.Add(createPlaylistDialog);

            // This handler is detached in DeleteTheCreatePopup before the dialog is disposed.
            createPlaylistDialog.BackKeyPressed += OnPlaylistCreateDialogBackKey;
        }

        /// <summary>
        /// Runs the same close-and-return path as the create dialog's cancel button.
        /// </summary>
        private void OnPlaylistCreateDialogBackKey(object sender, EventArgs e)
        {
            OnCreateDialogBackKeyPressed();
        }

        private void AddCollectionView()
        {
            collectionView = new CollectionView()
            {
                ThemeChangeSensitive = true,
                StyleName = "ListBackground",
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = 108.SpToPx(),
                ItemsLayouter = new LinearLayouter(),
                ScrollingDirection = ScrollableBase.Direction.Vertical,
                SelectionMode = ItemSelectionMode.Single,
            };

            // The scrollbar is shown only while the user drags and is hidden again once the scroll
            // animation ends.
            collectionView.ScrollDragStarted += (o, e) =>
            {
                collectionView.HideScrollbar = false;
            };

            collectionView.ScrollAnimationEnded += (o, e) =>
            {
                collectionView.HideScrollbar = true;
            };

            selectPlaylistContentArea.Add(collectionView);
            // Grow and shrink only take effect after the view has been added to the FlexLayout
            // container above.
            FlexLayout.SetFlexGrow(collectionView, 1.0f);
            FlexLayout.SetFlexShrink(collectionView, 1.0f);

            collectionView.ItemTemplate = new DataTemplate(() =>
            {
                // Each row gets its binding context from the matching item in ListViewModel, so
                // the label binding below reads that item's PlaylistName.
                var view = new DefaultLinearItem("LinearItem")
                {
                    WidthSpecification = LayoutParamPolicies.MatchParent,
                    HeightSpecification = 108.SpToPx()
                };

                view.Seperator.BackgroundColor = UIColors.ItemSeperator;

               
                // Zero padding and margins on the separator and the row make the divider span the
                // full row width.
                view.Seperator.Padding = new Extents(0, 0, 0, 0).SpToPx();
                view.Seperator.Margin = new Extents(0, 0, 0, 0).SpToPx();
                view.Seperator.WidthSpecification = LayoutParamPolicies.MatchParent;

                view.Label.SetBinding(TextLabel.TextProperty, nameof(PlaylistModel.PlaylistName));
                view.Label.FontStyle = UIFontStyles.NormalLight;
                view.Padding = new Extents(0, 0, 0, 0).SpToPx();
                view.Margin = new Extents(0, 0, 0, 0).SpToPx();

                return view;
            });

            collectionView.ItemsSource = viewModel.ListViewModel;

            // CollectionView.SelectedItem is two-way bindable property, here use C# code explicitly to clarity
            collectionView.BindingContext = viewModel;
            // Two-way binding: a selection made in the list updates PlaylistSelectedItem, and
            // resetting SelectedItem to null in OnSelectionChange clears it there as well.
            collectionView.SetBinding(CollectionView.SelectedItemProperty, nameof(viewModel.PlaylistSelectedItem));
            collectionView.SelectionChanged += OnSelectionChange;
        }

        /// <summary>
        /// Single selection means one tap is one add request. Each failure clears the selection so
        /// the same playlist can be tapped again, and any other result closes the flow.
        /// </summary>
        private void OnSelectionChange(object sender, SelectionChangedEventArgs e)
        {
            var collectionView = (CollectionView)sender;
            var selectedItem = collectionView.SelectedItem;

            // Also reached when a failure branch below sets SelectedItem to null, if that reset
            // raises SelectionChanged again. That pass then only logs.
            if (selectedItem == null)
            {
                Tizen.Log.Error(AppConstants.LogTag, "Selected item is null");
                return;
            }
            
            // The returned status picks the branch below, and only the three failure values keep
            // the dialog open.
            var status = viewModel.AddTracksToPlaylist(selectedItem);
            if (status == PlaylistMemberAddStatus.MemberCountExceeded)
            {
                ShowInfoMessage("Can't add more than 1000 tracks to a playlist");
                //reset the currently selected item
                collectionView.SelectedItem = null;
                return;
            }
            if (status == PlaylistMemberAddStatus.PlaylistCreationFailed)
            {
                ShowInfoMessage("Failed to create playlist");
                //reset the currently selected item
                collectionView.SelectedItem = null;
                return;
            }
            if (status == PlaylistMemberAddStatus.Failed)
            {
                ShowInfoMessage("Failed to add member to playlist");
                //reset the currently selected item
                collectionView.SelectedItem = null;
                return;
            }

            // Only logs. Any status other than the three failures, Added or not, goes on to the
            // success path below.
            if (status == PlaylistMemberAddStatus.Added)
            {
                Tizen.Log.Debug(AppConstants.LogTag, "Tracks are added to playlist");
            }

            // Handle with the situation that click an item quickly on New Playlist view
            if (createPlaylistDialog != null && createPlaylistDialog.IsOnWindow)
            {
                RemoveTheCreatePopup();
            }
            // Reports Added no matter which non-failure status was returned above.
            this.PlaylistMemberAdd?.Invoke(this, new PlaylistMemberAddEventArgs(PlaylistMemberAddStatus.Added));

            RemoveTheSelectPopup();
            // Disposal waits for the timer tick instead of calling DeleteSelectorView here, so the
            // collection view raising this event is not disposed mid-handler.
            disposeTimer.Start();
        }

        private void AddNoListText()
        {
            noListText = new TextLabel()
            {
                StyleName = "ItemLabel",
                ThemeChangeSensitive = true,
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = 108.SpToPx(),
                PixelSize = 32.SpToPx(),
                TranslatableText = "IDS_NO_PLAYLIST_AVAIL",
                HorizontalAlignment = HorizontalAlignment.Begin,
                VerticalAlignment = VerticalAlignment.Center,
                FontFamily = "BreezeSans",
                FontStyle = UIFontStyles.NormalLight
            };

            selectPlaylistContentArea.Add(noListText);
        }

        /// <summary>
        /// The action area is a fixed 96 high. The single cancel button is centered in it, 64 below
        /// the content.
        /// </summary>
        private void AddSelectPlaylistCancelButton()
        {

            selectPlaylistActionArea = new View()
            {
                BackgroundColor = Color.Transparent,
                HeightSpecification = 96.SpToPx(),
                WidthSpecification = LayoutParamPolicies.MatchParent,
                Layout = new LinearLayout
                {
                    Margin = new Extents(0, 0, 64, 0).SpToPx(),
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center
                }
            };

            selectPlaylistCancelButton = new Button()
            {
                Size2D = new Size2D(336, 96).SpToPx(),
                TranslatableText = "IDS_CANCEL",
                PointSize = 16.SpToPx(),
            };

            selectPlaylistActionArea.Add(selectPlaylistCancelButton);
            selectPlaylistCancelButton.TextLabel.FontStyle = UIFontStyles.AllNormal;
            selectPlaylistCancelButton.IsSelectable = true;
            selectPlaylistCancelButton.Clicked += SelectPlaylistCancelButtonClicked;
        }

        /// <summary>
        /// Unlike the success path, this disposes the view immediately after removing the dialog,
        /// without the timer. Handlers of PlaylistMemberAdd see the dialog still on the window.
        /// </summary>
        private void OnBackKey()
        {
            this.PlaylistMemberAdd?.Invoke(this, new PlaylistMemberAddEventArgs(PlaylistMemberAddStatus.Cancelled));
            RemoveTheSelectPopup();
            DeleteSelectorView();
        }

        private void SelectPlaylistCancelButtonClicked(object sender, ClickedEventArgs e)
        {
            OnBackKey();
        }

        //Create Playlist

        private void AddCreatePlaylistContentArea()
        {
            // Holds, from top to bottom: hint label, input row, separator line, and the label
            // under the line. DeleteTheCreatePopup disposes all of these.
            createPlaylistContentArea = new View()
            {
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = 146.SpToPx(),
                BackgroundColor = Color.Transparent,
                Layout = new FlexLayout()
                {
                    Direction = FlexLayout.FlexDirection.Column,
                    ItemsAlignment = FlexLayout.AlignmentType.FlexStart,
                    Justification = FlexLayout.FlexJustification.FlexStart,
                    Margin = new Extents(0, 0, 40, 0).SpToPx()
                }
            };

            var hint = new TextLabel()
            {
                StyleName = "TitleText",
                ThemeChangeSensitive = true,
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = 48.SpToPx(),
                PixelSize = 32.SpToPx(),
                TranslatableText = "IDS_ADD_PLAYLIST_NAME",
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                FontFamily = "BreezeSans",
                FontStyle = UIFontStyles.NormalLight,
                Margin = new Extents(0, 0, 0, 24).SpToPx()
            };

            createPlaylistContentArea.Add(hint);
            AddInputArea();
            //Line1
            View seperator = new View()
            {
                BackgroundColor = UIColors.ItemSeperator,
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = 2.SpToPx(),
            };

            createPlaylistContentArea.Add(seperator);
            underText = new TextLabel()
            {
                StyleName = "ItemLabel",
                ThemeChangeSensitive = true,
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = 36.SpToPx(),
                PixelSize = 24.SpToPx(),
                TranslatableText = "IDS_CANT_ENTER_MORE_CHAR",
                HorizontalAlignment = HorizontalAlignment.Begin,
                VerticalAlignment = VerticalAlignment.Center,
                FontFamily = "BreezeSans",
                FontStyle = UIFontStyles.AllNormal
            };

            createPlaylistContentArea.Add(underText);

        }

        /// <summary>
        /// Builds the row holding the name field and the clear button. Positions depend on
        /// orientation, so the clear button sits right after the field.
        /// </summary>
        private void AddInputArea()
        {
            inputArea = new View()
            {
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = 48.SpToPx(),
                Layout = new FlexLayout()
                {
                    Direction = FlexLayout.FlexDirection.Row,
                    ItemsAlignment = FlexLayout.AlignmentType.Center,
                    Justification = FlexLayout.FlexJustification.FlexStart,
                }
            };

            textField = new TextField()
            {
                ThemeChangeSensitive = true,
                StyleName = "TextField",
                PixelSize = 32.SpToPx(),
                Size2D = new Size2D((DeviceInfo.IsPortrait) ? 808 : 928, 48).SpToPx(),
                Position2D = new Position2D(0, 0).SpToPx(),
                Margin = new Extents(0, (ushort)((DeviceInfo.IsPortrait) ? 0 : 48), 0, 0).SpToPx(),
                FontStyle = UIFontStyles.NormalLight,
                MaxLength = 65 //for the event triggering with 64 characters
            };

            textField.Text = viewModel.NewPlayListName;
            // Attached after the initial text is assigned, so that assignment does not run the
            // handler. The handler reads createPlaylistCreateButton, which does not exist yet at
            // this point.
            textField.TextChanged += TextFieldTextChanged;

            crossButton = new Button("ClearButton")
            {
                ThemeChangeSensitive = true,
                Position2D = new Position2D((DeviceInfo.IsPortrait) ? 808 : 976, 6).SpToPx()
            };
            crossButton.Clicked += (object o, ClickedEventArgs e) =>
            {
                // Clearing the text raises TextChanged, which then hides this button and disables
                // the create button.
                textField.Text = string.Empty;
            };

            inputArea.Add(textField);
            inputArea.Add(crossButton);
            createPlaylistContentArea.Add(inputArea);
        }

        /// <summary>
        /// Keeps the clear and create buttons in step with whether the field has text, then
        /// enforces the 64-character limit.
        /// </summary>
        private void TextFieldTextChanged(object sender, TextField.TextChangedEventArgs e)
        {
            var text = e.TextField.Text;
            //Enable or Disable Create play-list name
            if (String.IsNullOrEmpty(text))
            {
                crossButton.Hide();
                crossButton.IsSelectable = false;
                createPlaylistCreateButton.IsSelectable = false;
                createPlaylistCreateButton.IsEnabled = false;
            }
            else
            {
                crossButton.Show();
                crossButton.IsSelectable = true;
                createPlaylistCreateButton.IsSelectable = true;
                createPlaylistCreateButton.IsEnabled = true;
            }

            //Over character validation
            if (text.Length > 64)
            {
                this.ShowInfoMessage("Maximum number of characters reached");
                underText.TranslatableText = "IDS_CANT_ENTER_MORE_CHAR";

                //Cut back to the 64-character limit (MaxLength is 65 so that this event is raised for the 65th character)
                textField.Text = text.Substring(0, 64);
            }
        }

        /// <summary>
        /// A RelativeLayout pins cancel to the left edge (offset 0.0, Start) and create to the
        /// right edge (offset 1.0, End) of the same 96-high row.
        /// </summary>
        private void AddCreatePlaylistButtons()
        {
            createPlaylistButtonArea = new View()
            {
                BackgroundColor = Color.Transparent,
                HeightSpecification = 96.SpToPx(),
                WidthSpecification = LayoutParamPolicies.MatchParent,
                Layout = new RelativeLayout
                {
                    Margin = new Extents(0, 0, 54, 0).SpToPx()
                }
            };

            // The cancel button's size comes from its style, unlike the create button's fixed 336
            // by 96. The width cap in CreateNewPlaylistButtonClicked is applied to both.
            createPlaylistCancelButton = new Button("CancelButton")
            {
                ThemeChangeSensitive = true
            };

            createPlaylistCancelButton.TextLabel.FontStyle = UIFontStyles.AllNormal;
            createPlaylistCancelButton.IsSelectable = true;
            createPlaylistCancelButton.Clicked += CreatePlaylistCancelButtonClicked;

            createPlaylistButtonArea.Add(createPlaylistCancelButton);
            RelativeLayout.SetLeftRelativeOffset(createPlaylistCancelButton, 0.0f);
            RelativeLayout.SetHorizontalAlignment(createPlaylistCancelButton, RelativeLayout.Alignment.Start);
            RelativeLayout.SetVerticalAlignment(createPlaylistCancelButton, RelativeLayout.Alignment.Start);

            createPlaylistCreateButton = new Button()
            {
                Size2D = new Size2D(336, 96).SpToPx(),
                TranslatableText = "IDS_CREATE",
                PointSize = 16.SpToPx(),
            }; 
            
            createPlaylistCreateButton.TextLabel.FontStyle = UIFontStyles.AllNormal;
            createPlaylistCreateButton.IsSelectable = true;
            createPlaylistCreateButton.Clicked += CreatePlaylistCreateButtonClicked;
            createPlaylistButtonArea.Add(createPlaylistCreateButton);
            RelativeLayout.SetRightRelativeOffset(createPlaylistCreateButton, 1.0f);
            RelativeLayout.SetHorizontalAlignment(createPlaylistCreateButton, RelativeLayout.Alignment.End);
            RelativeLayout.SetVerticalAlignment(createPlaylistCreateButton, RelativeLayout.Alignment.Start);
        }

        //Back key on Create Play List
        private void OnCreateDialogBackKeyPressed()
        {
            RemoveTheCreatePopup();
            DeleteTheCreatePopup();
            ShowTheSelectPopup();
        }

        private void CreatePlaylistCancelButtonClicked(object sender, ClickedEventArgs e)
        {
            OnCreateDialogBackKeyPressed();
        }

        private void ShowInfoMessage(string message)
        {
            // Shows a short toast at the bottom of the screen. It is used for every error and
            // limit message in this view.
            Tizen.NUI.Components.Notification.MakeToast(message, Tizen.NUI.Components.Notification.ToastBottom).Post(Tizen.NUI.Components.Notification.ToastShort);
        }

        private void CreatePlaylistCreateButtonClicked(object sender, ClickedEventArgs e)
        {
            // IsNullOrWhiteSpace is also true for null and empty strings, so the second test alone
            // covers all three cases.
            if (string.IsNullOrEmpty(textField.Text) || string.IsNullOrWhiteSpace(textField.Text))
            {
                ShowInfoMessage("Can't create playlist with empty or whitespace only characters");
                return;
            }
            // A false result is reported as a duplicate name. This method closes nothing on
            // success; OnSelectionChange is where a still-shown create dialog is removed.
            if (!viewModel.CreatePlaylist(textField.Text))
            {
                ShowInfoMessage("Playlist name already in use.");
                underText.TranslatableText = "IDS_PLAYLIST_NAME_USED";
                return;
            }
        }

        /// <summary>
        /// Safe to call when the create dialog was never opened: it only logs then. After it runs,
        /// every create-dialog field except createPlaylistButtonArea is null, so the next open
        /// rebuilds everything.
        /// </summary>
        private void DeleteTheCreatePopup()
        {
            if (createPlaylistDialog != null)
            {
                createPlaylistDialog.BackKeyPressed -= OnPlaylistCreateDialogBackKey;
                // The field and clear button are removed from the input row and disposed first.
                // The loop below then disposes the remaining children of the content area,
                // including the now-empty input row.
                inputArea?.Remove(textField);
                textField?.Dispose();
                textField = null;
                inputArea?.Remove(crossButton);
                crossButton?.Dispose();
                crossButton = null;
                if (createPlaylistContentArea != null)
                {
                    List<View> childList = createPlaylistContentArea.Children;
                    // Terminates only because Remove shrinks the same Children list that is read
                    // again each pass. Taking index 0 each time empties it front to back.
                    while (childList.Count > 0)
                    {
                        View child = childList[0];
                        createPlaylistContentArea.Remove(child);
                        child?.Dispose();
                    }
                }
                inputArea = null;
                underText = null;
                createPlaylistButtonArea.Remove(createPlaylistCancelButton);
                createPlaylistCancelButton?.Dispose();
                createPlaylistCancelButton = null;
                createPlaylistButtonArea.Remove(createPlaylistCreateButton);
                createPlaylistCreateButton?.Dispose();
                createPlaylistCreateButton = null;

                createPlaylistDialog.Dispose();
                createPlaylistDialog = null;
                createPlaylistContentArea = null;
            }
            else
            {
                Tizen.Log.Debug(AppConstants.LogTag, "CreatePlaylistDialog is not created yet");
            }
        }

        /// <summary>
        /// Tears down only on explicit disposal and only once. The Disposed check turns a second
        /// call into a no-op, for example if the timer path and another path both reach here.
        /// </summary>
        protected override void Dispose(DisposeTypes type)
        {
            if (this.Disposed)
            {
                return;
            }

            if (type == DisposeTypes.Explicit)
            {
                // The create dialog goes first. Its own null check makes this harmless when it was
                // never opened or was already closed.
                DeleteTheCreatePopup();

                if (selectPlaylistDialog != null)
                {
                    selectPlaylistDialog.BackKeyPressed -= OnBackKeyPressed;
                }

                // Disposes the create button, its separator, the empty-list label if present, and
                // the collection view. The field references are cleared below.
                if (selectPlaylistContentArea != null)
                {
                    List<View> childList = selectPlaylistContentArea.Children;
                    while (childList.Count > 0)
                    {
                        View child = childList[0];
                        selectPlaylistContentArea.Remove(child);
                        child?.Dispose();
                    }
                }

                createNewPlaylistButton = null;
                collectionView = null;
                noListText = null;
                selectPlaylistActionArea.Remove(selectPlaylistCancelButton);
                selectPlaylistCancelButton?.Dispose();
                selectPlaylistCancelButton = null;
                selectPlaylistDialog?.Dispose();
                selectPlaylistDialog = null;
                selectPlaylistContentArea = null;
                // The timer may be disposed from inside its own Tick handler when this runs
                // through OnTimerTick.
                disposeTimer?.Dispose();
                disposeTimer = null;
            }
            base.Dispose(type);
        }

        /// <summary>
        /// Shared by the back-key path and the timer tick. This is the only place in this class
        /// that disposes the view.
        /// </summary>
        private void DeleteSelectorView()
        {
            Dispose(DisposeTypes.Explicit);
        }

        private void RemoveTheSelectPopup()
        {
            // Detaches without disposing, so ShowTheSelectPopup can re-add the same dialog and
            // Dispose can still release it.
            Window.Instance.Remove(selectPlaylistDialog);
        }

        private void ShowTheSelectPopup()
        {
            // After Dispose the field is null, so a late call does nothing.
            if (selectPlaylistDialog != null)
            {
                Window.Instance.Add(selectPlaylistDialog);
            }
        }

        private void RemoveTheCreatePopup()
        {
            // Only takes the dialog off the window. Callers that want it gone for good follow with
            // DeleteTheCreatePopup.
            Window.Instance.Remove(createPlaylistDialog);
        }
    }
}
