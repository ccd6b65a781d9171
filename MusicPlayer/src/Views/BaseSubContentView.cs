/*
 * Builds a nested list page shown over a content page: a vertical container with a header bar and
 * a scrolling single-selection list. The header's relative layout puts a count label and a caption
 * at the start, and play-all and shuffle buttons at the end. Their clicks call virtual hooks that
 * are empty in this base. AddNoItemView and RemoveNoItemView swap the list for an animated
 * empty-state view and hide or show both buttons, with IsListEmpty tracking which one is attached.
 * DeleteSubView disposes the tree explicitly, and OnOperationViewAdd raises
 * SubContentOperationViewAdd to the owning page.
 */
using MusicPlayer.Views.Utils;
using System;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using static Tizen.NUI.TableView;
using System.Collections.Generic;
using MusicPlayer.Common;
using Components = Tizen.NUI.Components;

namespace MusicPlayer.Views
{
    /// <summary>
    /// The owning content page drives it through ShowSubView, HideSubView,
    /// UpdateSubContentMoreButtonItems, GetTitleText and DeleteSubView.
    /// </summary>
    internal class BaseSubContentView : View, ISubViewStatus
    {
        protected View listContainer;
        protected View topView;
        protected TextLabel countLabel;
        protected TextLabel countTitleLabel;
        protected Components.Button playAll;
        protected Components.Button playAllWithShuffle;
        protected Components.CollectionView collectionView;
        protected View noItemView;
        protected LottieAnimationView noItemsAnimation;

        /// <summary>
        /// Set by SetTitleText; GetTitleText in this class reads countLabel rather than this field.
        /// </summary>
        protected string titleText;

        /// <summary>
        /// Raised by OnOperationViewAdd; BaseContentView subscribes to it while this view is
        /// attached.
        /// </summary>
        public event EventHandler<OperationViewAddEventArgs> SubContentOperationViewAdd;

        public BaseSubContentView()
        {
            WidthResizePolicy = ResizePolicyType.FillToParent;
            HeightResizePolicy = ResizePolicyType.FillToParent;
            ThemeChangeSensitive = true;
            StyleName = "AppBackground";

            // The padding gives 32 sp side margins in portrait and 64 sp in landscape, matching
            // the content page container.
            listContainer = new View()
            {
                BackgroundColor = Color.Transparent,
                WidthResizePolicy = ResizePolicyType.FillToParent,
                HeightResizePolicy = ResizePolicyType.FillToParent,
                Layout = new LinearLayout()
                {
                    LinearOrientation = LinearLayout.Orientation.Vertical,
                    Padding = GraphicsTypeExtensions.SpToPx(DeviceInfo.IsPortrait
                    ? new Extents(32, 32, 0, 0)
                    : new Extents(64, 64, 0, 0)),
                    VerticalAlignment = VerticalAlignment.Top,
                }
            };
            Add(listContainer);

            topView = new View()
            {
                WidthSpecification = -1,
                HeightSpecification = GraphicsTypeExtensions.SpToPx(60),
                Layout = new RelativeLayout()
                {
                    Padding = GraphicsTypeExtensions.SpToPx(new Extents(0, 0, 6, 6)),
                }
            };
            listContainer.Add(topView);

            countLabel = new TextLabel()
            {
                StyleName = "LabelText",
                ThemeChangeSensitive = true,
                PixelSize = GraphicsTypeExtensions.SpToPx(28),
                HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin,
                VerticalAlignment = Tizen.NUI.VerticalAlignment.Center,
                FontFamily = "BreezeSans",
                FontStyle = UIFontStyles.AllNormal,
                Margin = GraphicsTypeExtensions.SpToPx(new Extents(0, 4, 0, 0)),
            };
            topView.Add(countLabel);

            countTitleLabel = new TextLabel()
            {
                StyleName = "LabelText",
                ThemeChangeSensitive = true,
                PixelSize = GraphicsTypeExtensions.SpToPx(28),
                HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Begin,
                VerticalAlignment = Tizen.NUI.VerticalAlignment.Center,
                FontFamily = "BreezeSans",
                FontStyle = UIFontStyles.AllNormal,
                Margin = GraphicsTypeExtensions.SpToPx(new Extents(4, 0, 0, 0)),
            };
            topView.Add(countTitleLabel);

            // The caption's left edge is tied to countLabel's right edge (offset 1.0), so the
            // caption follows the count text whatever its width.
            RelativeLayout.SetLeftTarget(countTitleLabel, countLabel);
            RelativeLayout.SetLeftRelativeOffset(countTitleLabel, 1.0f);



            playAll = new Components.Button("PlayAll")
            {
                ThemeChangeSensitive = true,
            };
            topView.Add(playAll);
            playAll.Clicked += (object sender, Components.ClickedEventArgs e) =>
            {
                OnPlayAllClicked();
            };

            // Offsets of 1.0 on both sides, together with End alignment, pin playAll to the right
            // edge of topView.
            RelativeLayout.SetLeftRelativeOffset(playAll, 1.0f);
            RelativeLayout.SetRightRelativeOffset(playAll, 1.0f);
            RelativeLayout.SetHorizontalAlignment(playAll, RelativeLayout.Alignment.End);

            playAllWithShuffle = new Components.Button("ShuffleButton")
            {
                ThemeChangeSensitive = true,
                Margin = GraphicsTypeExtensions.SpToPx(new Extents(32, 40, 0, 0)),
            };
            topView.Add(playAllWithShuffle);
            playAllWithShuffle.Clicked += (object sender, Components.ClickedEventArgs e) =>
            {
                OnPlayAllWithShuffleClicked();
            };

            // The right edge is anchored to playAll's left edge (offset 0.0), so the shuffle
            // button sits just before playAll, separated by its 40 sp end margin.
            RelativeLayout.SetRightTarget(playAllWithShuffle, playAll);
            RelativeLayout.SetRightRelativeOffset(playAllWithShuffle, 0.0f);
            RelativeLayout.SetHorizontalAlignment(playAllWithShuffle, RelativeLayout.Alignment.End);


            collectionView = new Components.CollectionView()
            {
                ThemeChangeSensitive = true,
                StyleName = "ListBackground",
                ItemsLayouter = new Components.LinearLayouter(),
                ScrollingDirection = Components.ScrollableBase.Direction.Vertical,
                WidthSpecification = -1,
                HeightSpecification = -1,
                SelectionMode = Components.ItemSelectionMode.Single,
            };

            //Hide Scroll bar after scroll animation
            collectionView.ScrollDragStarted += (o, e) =>
            {
                collectionView.HideScrollbar = false;
            };
            collectionView.ScrollAnimationEnded += (o, e) =>
            {
                collectionView.HideScrollbar = true;
            };

            // Added after topView, so the list appears under the header.
            listContainer.Add(collectionView);

            noItemView = null;
            IsListEmpty = false;
        }

        /// <summary>
        /// True while noItemView stands in for collectionView in listContainer; ShowSubView and
        /// Dispose read it.
        /// </summary>
        public bool IsListEmpty { get; private set; }

        public void AddNoItemView()
        {
            // Built once and reused. It matches the content page's empty state except for a
            // narrower label, 234 sp wide instead of 290.
            if (noItemView == null)
            {
                noItemView = new View
                {
                    BackgroundColor = Color.Transparent,
                    WidthSpecification = -1,
                    HeightResizePolicy = ResizePolicyType.FillToParent,
                    Layout = new FlexLayout
                    {
                        Direction = FlexLayout.FlexDirection.Column,
                        ItemsAlignment = FlexLayout.AlignmentType.Center,
                        Justification = FlexLayout.FlexJustification.FlexStart,
                        Padding = DeviceInfo.IsPortrait
                            ? GraphicsTypeExtensions.SpToPx(new Extents(0, 0, 343, 0))
                            : GraphicsTypeExtensions.SpToPx(new Extents(0, 0, 24, 0)),

                    },
                };

                noItemsAnimation = new LottieAnimationView(1, true)
                {
                    URL = Resources.GetLottiePath() + "no_items_folder.json",
                    Size2D = GraphicsTypeExtensions.SpToPx(new Size2D(700, 560)),
                    LoopCount = -1,
                    BackgroundColor = Color.Transparent
                };
                noItemView.Add(noItemsAnimation);

                var label = new TextLabel()
                {
                    StyleName = "TitleText",
                    Size2D = GraphicsTypeExtensions.SpToPx(new Size2D(234, 62)),
                    TranslatableText = "IDS_NO_ITEMS_IN_FOLDER",
                    PixelSize = GraphicsTypeExtensions.SpToPx(24),
                    FontFamily = "BreezeSans",
                    HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Center,
                    Margin = GraphicsTypeExtensions.SpToPx(new Extents(0, 0, 8, 0))
                };
                noItemView.Add(label);

                listContainer.Add(noItemView);
            }

            noItemsAnimation.Play();

            // The list is detached, not disposed, so RemoveNoItemView can re-add the same
            // instance.
            listContainer.Remove(collectionView);

            listContainer.Add(noItemView);

            // Both play buttons stay hidden until RemoveNoItemView shows them again.
            playAll.Hide();

            playAllWithShuffle.Hide();

            IsListEmpty = true;
        }

        /// <summary>
        /// Expects an earlier AddNoItemView, which creates noItemsAnimation and noItemView.
        /// </summary>
        public void RemoveNoItemView()
        {
            noItemsAnimation.Stop();
            listContainer.Remove(noItemView);
            listContainer.Add(collectionView);
            playAll.Show();

            playAllWithShuffle.Show();

            IsListEmpty = false;
        }

        public virtual string GetTitleText()
        {
            // Tests countLabel through its conversion to bool and falls back to an empty string
            // when that yields false.
            return countLabel ? countLabel.Text : string.Empty;
        }

        protected virtual void SetTitleText(string text)
        {
            this.titleText = text;
        }

        public virtual void UpdateSubContentMoreButtonItems(Components.Menu moreMenu)
        {
        }

        /// <summary>
        /// When the list is empty, the buttons are hidden again and the empty-state animation
        /// resumes; otherwise the buttons keep whatever visibility they had.
        /// </summary>
        public virtual void ShowSubView()
        {
            topView.Show();
            collectionView.Show();
            listContainer.Show();
            if (IsListEmpty)
            {
                playAll.Hide();
                playAllWithShuffle.Hide();
                noItemView?.Show();
                noItemsAnimation?.Play();
            }
            Show();
        }

        /// <summary>
        /// The empty-state animation is stopped only if it was created.
        /// </summary>
        public virtual void HideSubView()
        {
            topView.Hide();
            collectionView.Hide();
            noItemView?.Hide();
            noItemsAnimation?.Stop();
            listContainer.Hide();
            Hide();
        }

        /// <summary>
        /// Explicit disposal runs the full teardown in Dispose; BaseContentView calls this when it
        /// removes or replaces the sub view.
        /// </summary>
        public virtual void DeleteSubView()
        {
            Dispose(DisposeTypes.Explicit);
        }

        /// <summary>
        /// Derived classes call this to ask the owning page for an operation view; the page
        /// dismisses its more menu before passing the request on.
        /// </summary>
        protected void OnOperationViewAdd(OperationViewAddEventArgs eventArgs)
        {
            SubContentOperationViewAdd?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Called from the playAll Clicked handler; empty in the base.
        /// </summary>
        protected virtual void OnPlayAllClicked()
        {

        }
        /// <summary>
        /// Called from the playAllWithShuffle Clicked handler; empty in the base.
        /// </summary>
        protected virtual void OnPlayAllWithShuffleClicked()
        {

        }

        /// <summary>
        /// Explicit disposal first detaches the header's children and the header, then whichever of
        /// the list or empty view is attached, and disposes each child before its container. A
        /// repeated call returns at once.
        /// </summary>
        protected override void Dispose(DisposeTypes type)
        {
            if (Disposed)
            {
                return;
            }
            if (type == DisposeTypes.Explicit)
            {
                topView.Remove(countLabel);
                topView.Remove(countTitleLabel);
                topView.Remove(playAllWithShuffle);
                topView.Remove(playAll);
                listContainer.Remove(topView);

                if (!IsListEmpty)
                {
                    listContainer.Remove(collectionView);
                }
                else
                {
                    listContainer.Remove(noItemView);
                }

                countLabel.Dispose();
                countLabel = null;

                countTitleLabel.Dispose();
                countTitleLabel = null;

                playAllWithShuffle.Dispose();
                playAllWithShuffle = null;

                playAll.Dispose();
                playAll = null;

                topView.Dispose();
                topView = null;

                collectionView.Dispose();
                collectionView = null;

                listContainer.Dispose();
                listContainer = null;

                // The loop relies on Remove shrinking the Children list, so it ends once the
                // animation and label have each been removed and disposed.
                if (noItemView != null)
                {
                    var remainingViews = noItemView.Children;
                    while (remainingViews.Count > 0)
                    {
                        var viewToBeRemoved = remainingViews[0];
                        noItemView.Remove(viewToBeRemoved);
                        viewToBeRemoved?.Dispose();
                    }
                    noItemView.Dispose();
                    noItemView = null;
                }
            }
            base.Dispose(type);
        }
    }
}
