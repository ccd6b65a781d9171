/*
 * Draws the wallpaper editing screen as a full-window image of the current home screen wallpaper,
 * overlaid with a centered hint label, a bottom strip of controls and an app bar with back and
 * save buttons. The strip holds previous and next buttons, an album folder button and a row of
 * thumbnail buttons built from the bindable WallpaperList. These controls bind by name to commands
 * and flags on the binding context. Setting WallpaperList reuses existing thumbnail buttons, adds
 * more as needed and disposes extras. TogglePreview hides or shows the overlays, and Dispose tears
 * the children down explicitly.
 */
using System.Collections;
using System.Collections.Generic;
using Tizen;
using Tizen.System;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Binding;
using Tizen.NUI.Components;
using SettingCore;
using SettingCore.Views;
using SettingWallpaper.Common;

namespace SettingWallpaper.Views
{
    /// <summary>
    /// This class represents the wallpaper view loaded in the gadget page
    /// </summary>
    internal class WallpaperView : ImageView
    {
        private View bottomView;
        private View wallpaperListView;
        private AppBar appBar;
        private TextLabel centerText;
        private Button albumFolder;
        private Button previousButton;
        private Button nextButton;
        private ImageView folderIconNormal;
        private ImageView folderIconPressed;
        /// <summary>
        /// Number of thumbnail widths that fit in the row, computed once when the row is built.
        /// </summary>
        private int maxWallpapers;
        /// <summary>
        /// True while TogglePreview has the overlays hidden.
        /// </summary>
        private bool previewMode;
        /// <summary>
        /// Backing list for WallpaperList. It starts as an empty list, so UpdateWallpaperIcons can
        /// iterate before anything is bound.
        /// </summary>
        private IEnumerable wallpaperList;

        /// <summary>
        /// Until a value is set, the default comes from the backing field, which is the empty list
        /// created in the constructor.
        /// </summary>
        public static readonly BindableProperty WallpaperListProperty = BindableProperty.Create(nameof(WallpaperList), typeof(IEnumerable), typeof(WallpaperView), defaultValueCreator: (bindable) => {
            WallpaperView view = (WallpaperView)bindable;
            return view.wallpaperList;
        }, propertyChanged: (bindable, oldValue, newValue) => {
            WallpaperView view = (WallpaperView)bindable;
            if (view == null)
            {
                return;
            }

            // A replaced list is cleared when it is a List<object>, so the view empties
            // collections it is handed once they are swapped out. A null new value leaves the
            // field on the old list, and the rebuilt row then follows that list's contents.
            if (oldValue != newValue)
            {
                if (oldValue != null)
                {
                    (oldValue as List<object>)?.Clear();
                }
                if (newValue != null)
                {
                    view.wallpaperList = (IEnumerable)newValue;
                }

                view.UpdateWallpaperIcons();
            }
        });

        public IEnumerable WallpaperList
        {
            get => (IEnumerable)GetValue(WallpaperListProperty);
            set => SetValue(WallpaperListProperty, value);
        }

        /// <summary>
        /// Exposed with a private setter. It starts hidden, so code outside this class decides when
        /// to show it.
        /// </summary>
        public Button SaveButton { get; private set; }

        public WallpaperView()
        {
            WidthSpecification = LayoutParamPolicies.MatchParent;
            HeightSpecification = LayoutParamPolicies.MatchParent;
            FittingMode = FittingModeType.ScaleToFill;
            // The background is the current home screen wallpaper read from system settings.
            ResourceUrl = SystemSettings.WallpaperHomeScreen;
            Layout = new RelativeLayout();

            wallpaperList = new List<object>();

            folderIconNormal = new ImageView
            {
                StyleName = "AlbumIconNormal",
            };

            folderIconPressed = new ImageView
            {
                StyleName = "AlbumIconPressed",
            };

            // Children are added in this order, so the app bar comes after the label and the
            // bottom strip. AddBottomView also builds the thumbnail row that UpdateWallpaperIcons
            // fills.
            AddTextLabel();
            AddBottomView();
            AddAppBar();
            ThemeChangeSensitive = true;
        }

        public void UpdateAlbumFolderIcon()
        {
            // Restores the normal background and icon that the folder button's Clicked handler
            // swapped for pressed ones.
            albumFolder.BackgroundImage = Resources.GetCurrentThemePath() + "background.png";
            albumFolder.Remove(folderIconPressed);
            albumFolder.Add(folderIconNormal);
        }

        private void AddTextLabel()
        {
            centerText = new TextLabel
            {
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                Text = MainPage.gadgetResourceManager.GetString("IDS_TAP_TO_PREVIEW"),
                TextColor = Color.White,
                PixelSize = AppCommon.centerTextPixelSize,
                FontFamily = "BreezeSans"
            };
            
            previewMode = false;
            Add(centerText);
            RelativeLayout.SetVerticalAlignment(centerText, RelativeLayout.Alignment.Center);
            RelativeLayout.SetHorizontalAlignment(centerText, RelativeLayout.Alignment.Center);
        }

        private void AddBottomView()
        {
            // The strip width is a fraction of the window width at build time; UpdateView
            // recomputes it later.
            bottomView = new View
            {
                StyleName = "AlbumBackground",
                WidthSpecification = (int)(Window.Instance.Size.Width * AppCommon.bottomViewWidthRatio),
                HeightSpecification = AppCommon.bottomViewHeight,
                Margin = AppCommon.bottomViewMargin,
                CornerRadius = AppCommon.itemCornerRadius,
                Layout = new LinearLayout
                {
                    CellPadding = AppCommon.bottomViewItemsCellPadding,
                    LinearOrientation = LinearLayout.Orientation.Horizontal,
                    VerticalAlignment = VerticalAlignment.Center,
                    HorizontalAlignment = HorizontalAlignment.Center
                },
            };

            // Consuming every touch keeps touches on the strip, including its gaps, from reaching
            // the views behind it.
            bottomView.TouchEvent += (object source, View.TouchEventArgs e) => {
                // Returns true to consume the touch event
                return true;
            };

            Add(bottomView);
            RelativeLayout.SetHorizontalAlignment(bottomView, RelativeLayout.Alignment.Center);
            RelativeLayout.SetVerticalAlignment(bottomView, RelativeLayout.Alignment.End);
            // Children are laid out left to right: previous, folder, thumbnails, next. The
            // thumbnail row is added after the previous and folder buttons because its width is
            // derived from their sizes.
            AddPreviousButton();
            AddAlbumsFolder();
            AddWallpaperListView();
            AddNextButton();
            // Fills the row from the current list, which is still the empty starting list unless
            // WallpaperList was set earlier.
            UpdateWallpaperIcons();
        }

        private void AddPreviousButton()
        {
            ImageView prevIcon = new ImageView
            {
                StyleName = "PreviousIcon",
            };

            previousButton = new Button
            {
                Size2D = AppCommon.buttonSize,
                BackgroundColor = Color.Transparent
            };

            previousButton.Add(prevIcon);
            // The enabled state and the command come from the binding context by property name.
            previousButton.SetBinding(IsEnabledProperty, "IsPreviousImageAvailable");
            previousButton.SetBinding(Control.CommandProperty, "PreviousButtonCommand");
            bottomView.Add(previousButton);
        }

        private void AddAlbumsFolder()
        {
            albumFolder = new Button
            {
                StyleName = "AlbumFolder",
            };

            // A click swaps in the pressed background and icon; UpdateAlbumFolderIcon swaps them
            // back.
            albumFolder.Clicked += (object sender, ClickedEventArgs e) =>
            {
                albumFolder.BackgroundImage = Resources.GetCurrentThemePath() + "background_pressed.png";
                albumFolder.Remove(folderIconNormal);
                albumFolder.Add(folderIconPressed);
            };

            albumFolder.Add(folderIconNormal);
            albumFolder.SetBinding(Control.CommandProperty, "AlbumFolderCommand");
            bottomView.Add(albumFolder);
        }

        private void AddWallpaperListView()
        {
            // Row width is the strip width minus two arrow buttons, the folder button and padding.
            // For example, a 1000-wide strip with 60-wide arrows, an 80-wide folder and 40 padding
            // leaves 760.
            float maxWallpapersWidth = bottomView.SizeWidth - (2f * previousButton.SizeWidth) - albumFolder.SizeWidth - AppCommon.bottomViewPadding;

            // The width is truncated to an int before division, so integer division follows. With
            // 760 and 100-wide icons, maxWallpapers is 7.
            maxWallpapers = (int)maxWallpapersWidth / AppCommon.wallpaperListViewIconWidth;
            Log.Info("SettingWallpaper", "maxWallapers: " + maxWallpapers.ToString());

            wallpaperListView = new View
            {
                SizeWidth = maxWallpapersWidth,
                SizeHeight = AppCommon.wallpaperListViewHeight,
                Layout = new LinearLayout
                {
                    CellPadding = AppCommon.bottomViewItemsCellPadding,
                    LinearOrientation = LinearLayout.Orientation.Horizontal,
                    VerticalAlignment = VerticalAlignment.Center,
                    // We want to show the whole wallpaperListView from the beginning
                    HorizontalAlignment = HorizontalAlignment.Begin
                }
            };

            bottomView.Add(wallpaperListView);
        }

        /// <summary>
        /// Updates the wallpaper icons
        /// </summary>
        private void UpdateWallpaperIcons()
        {
            // Returns early when a list change arrives before the row is built or after Dispose
            // has cleared it.
            if (wallpaperListView == null)
            {
                return;
            }

            uint oldWallpapersCount = wallpaperListView.ChildCount;
            Log.Info("SettingWallpaper", "wallpaper count: " + oldWallpapersCount.ToString());

            uint i = 0;
            // Existing buttons are reused by rebinding each to the item at the same index, and
            // only items past the current child count get new buttons. With 5 buttons and 3 items,
            // the first 3 are rebound and the loop below removes 2.
            foreach(object wallpaper in wallpaperList)
            {
                if (i < oldWallpapersCount)
                {
                    View button = wallpaperListView.GetChildAt(i);

                    if (button != null)
                    {
                        button.BindingContext = wallpaper;
                    }
                }
                else
                {
                    Button button = CreateNewButton();
                    ImageView icon = CreateButtonIcon();

                    button.Add(icon);
                    wallpaperListView.Add(button);
                    Log.Info("SettingWallpaper", "Buttons Added");
                    button.BindingContext = wallpaper;
                    // The thumbnail and the command are read by name from each item, since the
                    // item itself is the button's binding context.
                    icon.SetBinding(ResourceUrlProperty, "ThumbnailUrl");
                    button.SetBinding(Control.CommandProperty, "WallpaperSelectCommand");
                }
                ++i;
            }

            uint newWallpapersCount = i;
            // Surplus children are always taken at index newWallpapersCount, because each removal
            // shifts the next child into that slot. With 3 kept and 5 old, the child at index 3 is
            // removed twice.
            while(i < oldWallpapersCount)
            {
                View child = wallpaperListView.GetChildAt(newWallpapersCount);
                wallpaperListView.Remove(child);
                child?.Dispose();
                ++i;
            }
        }
        
        /// <summary>
        /// Creates the icon of a wallpaper button
        /// </summary>
        private ImageView CreateButtonIcon()
        {
            return new ImageView()
            {
                Size2D = AppCommon.thumbnailSize,
                FittingMode = FittingModeType.ScaleToFill,
                CornerRadius = AppCommon.itemCornerRadius,
                ThemeChangeSensitive = false,
            };
        }

        public Button CreateNewButton()
        {
            return new Button()
            {
                ThemeChangeSensitive = false,
                Size2D = AppCommon.thumbnailSize,
                CornerRadius = AppCommon.itemCornerRadius,
                BackgroundColor = Color.Transparent
            };
        }

        private void AddNextButton()
        {
            ImageView nextIcon = new ImageView
            {
                StyleName = "NextIcon",
            };

            nextButton = new Button
            {
                Size2D = AppCommon.buttonSize,
                BackgroundColor = Color.Transparent
            };

            nextButton.Add(nextIcon);
            nextButton.SetBinding(IsEnabledProperty, "IsNextImageAvailable");
            nextButton.SetBinding(Control.CommandProperty, "NextButtonCommand");
            bottomView.Add(nextButton);
        }

        /// <summary>
        /// Updates the view size to current window size
        /// </summary>
        public void UpdateView()
        {
            // Uses the same width formula as AddWallpaperListView on the current window size;
            // maxWallpapers is not recomputed.
            bottomView.SizeWidth = (int)(Window.Instance.Size.Width * AppCommon.bottomViewWidthRatio);
            Log.Debug("SettingWallpaper", "bottom view width: " + bottomView.WidthSpecification);
            wallpaperListView.SizeWidth = bottomView.SizeWidth - (2f * previousButton.SizeWidth) - albumFolder.SizeWidth - AppCommon.bottomViewPadding;
        }

        /// <summary>
        /// Toggle the wallpaper preview to fullscreen
        /// </summary>
        public void TogglePreview()
        {
            // The flag flips after the branch, so the first call hides the overlays and the next
            // one shows them again.
            if (!previewMode)
            {
                HideItems();
            }
            else
            {
                ShowItems();
            }
            previewMode = !previewMode;
        }

        private void AddAppBar()
        {
            BackButton backButton = new BackButton();

            // Margin will not use styleName, so we must set from code
            backButton.Margin = AppCommon.backButtonMargin;
            // Back leaves the page through gadget navigation instead of a bound command.
            backButton.Clicked += (object s, ClickedEventArgs e) => GadgetNavigation.NavigateBack();

            SaveButton = new Button()
            {
                StyleName = "SaveButton",
                Text = MainPage.gadgetResourceManager.GetString("IDS_SAVE"),
                Margin = AppCommon.saveButtonMargin
            };

            // Save binds by name to SetWallpaperCommand and starts hidden.
            SaveButton.SetBinding(Button.CommandProperty, "SetWallpaperCommand");
            SaveButton.Hide();
            appBar = new AppBar()
            {
                WidthSpecification = LayoutParamPolicies.MatchParent,
                HeightSpecification = AppCommon.customItemHeight,
                NavigationContent = backButton,
                BackgroundColor = Color.Transparent,
                ThemeChangeSensitive = true,
            };

            appBar.ActionContent.Add(SaveButton);
            Add(appBar);
        }

        private void HideItems()
        {
            centerText.Hide();
            bottomView.Hide();
            appBar.Hide();
        }

        private void ShowItems()
        {
            centerText.Show();
            bottomView.Show();
            appBar.Show();
        }

        protected override void Dispose(DisposeTypes type)
        {
            Log.Info("SettingWallpaper", "Disposing Wallpaper view");

            // A repeated Dispose returns here without touching any children.
            if (this.Disposed)
            {
                return;
            }

            // Only an explicit dispose tears down children. Each child is detached from its
            // parent, disposed, and its field set to null, so later calls such as
            // UpdateWallpaperIcons find null.
            if (type == DisposeTypes.Explicit)
            {
                Remove(centerText);
                centerText?.Dispose();
                centerText = null;

                bottomView?.Remove(previousButton);
                previousButton?.Dispose();
                previousButton = null;

                bottomView?.Remove(nextButton);
                nextButton?.Dispose();
                nextButton = null;

                bottomView?.Remove(albumFolder);
                albumFolder?.Dispose();
                albumFolder = null;
                
                if (SaveButton != null)
                {
                    SaveButton.BindingContext = null;
                    SaveButton.Dispose();
                    SaveButton = null;
                }

                if (wallpaperListView != null)
                {
                    // Always takes child 0, since each removal shifts the rest down. The loop ends
                    // when the row is empty.
                    while(wallpaperListView.ChildCount != 0)
                    {
                        View child = wallpaperListView.GetChildAt(0);
                        wallpaperListView?.Remove(child);
                        child?.Dispose();
                    }
                }

                bottomView?.Remove(wallpaperListView);
                wallpaperListView?.Dispose();
                wallpaperListView = null;

                // The strip is removed only after its own children, so nothing it held is left
                // attached.
                Remove(bottomView);
                bottomView?.Dispose();
                bottomView = null;

                BindingContext = null;
            }

            base.Dispose(type);
        }
    }
}
