/*
 * Builds the shared layout for a music list page. A vertical container holds a title bar and a
 * scrolling single-selection list. A separate overlay container holds a nested sub-content view
 * and stays hidden until one is attached. AddNoItemView and RemoveNoItemView swap the list for an
 * animated empty-state view, and ShowView and HideView toggle the whole tree. At most one
 * sub-content view is held, so attaching another first removes and deletes the current one. The
 * more-menu goes to the sub view when one is present; when the sub view asks for an operation
 * view, the menu is dismissed and the request is re-raised through OperationViewAdded.
 */
using MusicPlayer.Common;
using MusicPlayer.Views.Utils;
using System;
using System.Collections.Generic;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using static Tizen.NUI.TableView;
using Components = Tizen.NUI.Components;

namespace MusicPlayer.Views
{
    /// <summary>
    /// Exposes virtual hooks for derived pages: ShowView, HideView, UpdateContentMoreButtonItems
    /// and ResetViewModel, the last two of which do nothing in this base.
    /// </summary>
    internal class BaseContentView : View, IViewStatus, IMoreButtonItems
    {
        /// <summary>
        /// The single attached sub-content view, or null; AddSubContentView and
        /// RemoveSubContentView keep it in step with IsSubViewAdded and with the event
        /// subscription.
        /// </summary>
        protected BaseSubContentView subcontentView;

        protected View titleView;
        protected Components.CollectionView collectionView;
        protected View noItemView;
        protected LottieAnimationView noItemsAnimation;

        protected View subContentViewContainer;
        protected View contentViewContainer;

        /// <summary>
        /// Menu last passed to UpdateButtonMoreItems; DismissMoreMenu disposes its items and sets
        /// this back to null until the next update.
        /// </summary>
        protected Components.Menu moreMenu = null;

        /// <summary>
        /// Raised only through OnSubViewAdd, which derived classes call with this view as sender.
        /// </summary>
        public event EventHandler<SubContentViewAddEventArgs> SubContentViewAdded;

        /// <summary>
        /// Raised by OnOperationViewAdd, either directly by derived classes or when a request is
        /// forwarded from the attached sub view.
        /// </summary>
        public event EventHandler<OperationViewAddEventArgs> OperationViewAdded;

        public BaseContentView()
        {
            ThemeChangeSensitive = true;
            WidthResizePolicy = ResizePolicyType.FillToParent;
            HeightResizePolicy = ResizePolicyType.FillToParent;

            //contentView contains title of content and list of items being played
            contentViewContainer = new View()
            {
                WidthResizePolicy = ResizePolicyType.FillToParent,
                HeightResizePolicy = ResizePolicyType.FillToParent,
                HeightSpecification = -1,
                WidthSpecification = -1,
                Layout = new LinearLayout()
                {
                    LinearOrientation = LinearLayout.Orientation.Vertical,
                    Padding = GraphicsTypeExtensions.SpToPx(Common.DeviceInfo.IsPortrait
                    ? new Extents(32, 32, 0, 0)
                    : new Extents(64, 64, 0, 0)),
                }
            };
            // Added before subContentViewContainer, so the sub-content overlay is the later
            // sibling and is drawn above the list when shown.
            Add(contentViewContainer);

            titleView = new View()
            {
                ThemeChangeSensitive = true,
                WidthSpecification = -1,
                HeightSpecification = GraphicsTypeExtensions.SpToPx(60),
                Layout = new RelativeLayout()
                {
                    Padding = GraphicsTypeExtensions.SpToPx(new Extents(0, 0, 6, 6)),
                }
            };
            // The title takes a fixed 60 sp strip; the list's -1 width and height specifications
            // let it fill the space left inside the vertical layout.
            contentViewContainer.Add(titleView);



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

            // Added after titleView, so the vertical linear layout places the list below the
            // title.
            contentViewContainer.Add(collectionView);

            subContentViewContainer = new View
            {
                WidthResizePolicy = ResizePolicyType.FillToParent,
                HeightResizePolicy = ResizePolicyType.FillToParent,
            };
            Add(subContentViewContainer);

            // Starts hidden; AddSubContentView shows it and RemoveSubContentView hides it again.
            subContentViewContainer.Hide();

            subcontentView = null;
            IsSubViewAdded = false;

            noItemView = null;
            IsListEmpty = false;
        }

        /// <summary>
        /// True from a successful AddSubContentView until the next RemoveSubContentView.
        /// </summary>
        public bool IsSubViewAdded { get; private set; }
        /// <summary>
        /// True while noItemView stands in for collectionView inside contentViewContainer; Dispose
        /// uses it to know which of the two is currently a child.
        /// </summary>
        public bool IsListEmpty { get; private set; }

        public void AddSubContentView(BaseSubContentView baseSubContentView)
        {
            // A null argument is logged and ignored, leaving any current sub view in place.
            if (baseSubContentView == null)
            {
                Tizen.Log.Error("MUSIC_PLAYER", "SubContentView object is null");
                return;
            }

            // Replacing is allowed: the old sub view is unsubscribed and deleted before the new
            // one is attached.
            if (subcontentView != null)
            {
                Tizen.Log.Error("MUSIC_PLAYER", "subcontent view already added , removing it first");
                RemoveSubContentView();
            }

            subContentViewContainer.Show();
            subContentViewContainer.Add(baseSubContentView);
            subcontentView = baseSubContentView;
            // This subscription lets sub-view operation requests dismiss this page's more menu and
            // bubble up via OperationViewAdded.
            subcontentView.SubContentOperationViewAdd += OnSubContentOperationViewAdd;

            IsSubViewAdded = true;
        }

        public void RemoveSubContentView()
        {
            if (subcontentView == null)
            {
                Tizen.Log.Error("MUSIC_PLAYER", "SubContentView object is null");
                return;
            }

            // The handler is removed before DeleteSubView disposes the sub view, and the field is
            // cleared afterwards so later calls see no sub view.
            subContentViewContainer.Remove(subcontentView);
            subContentViewContainer.Hide();
            subcontentView.SubContentOperationViewAdd -= OnSubContentOperationViewAdd;
            subcontentView.DeleteSubView();
            subcontentView = null;

            IsSubViewAdded = false;

        }

        public void AddNoItemView()
        {
            // The empty-state tree is built once and reused on later calls; its padding pushes the
            // content 343 sp down in portrait and 24 sp in landscape.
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
                        Padding = Common.DeviceInfo.IsPortrait
                            ? GraphicsTypeExtensions.SpToPx(new Extents(0, 0, 343, 0))
                            : GraphicsTypeExtensions.SpToPx(new Extents(0, 0, 24,  0)),

                    },
                };

                // A LoopCount of -1 keeps the animation repeating for as long as it plays.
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
                    Size2D = GraphicsTypeExtensions.SpToPx(new Size2D(290, 62)),
                    TranslatableText = "IDS_NO_ITEMS_IN_FOLDER",
                    PixelSize = GraphicsTypeExtensions.SpToPx(24),
                    FontFamily = "BreezeSans",
                    HorizontalAlignment = Tizen.NUI.HorizontalAlignment.Center,
                    Margin = GraphicsTypeExtensions.SpToPx(new Extents(0, 0, 8, 0))
                };
                noItemView.Add(label);
            }

            noItemsAnimation.Play();

            // The list is detached but not disposed, so RemoveNoItemView can put the same instance
            // back.
            contentViewContainer.Remove(collectionView);

            contentViewContainer.Add(noItemView);

            IsListEmpty = true;
        }

        /// <summary>
        /// Expects an earlier AddNoItemView, which creates noItemsAnimation and noItemView.
        /// </summary>
        public void RemoveNoItemView()
        {
            noItemsAnimation.Stop();
            contentViewContainer.Remove(noItemView);
            contentViewContainer.Add(collectionView);

            IsListEmpty = false;
        }

        /// <summary>
        /// noItemView and its animation are touched only once they exist; the sub view restores its
        /// own inner state in ShowSubView.
        /// </summary>
        public virtual void ShowView()
        {
            titleView.Show();
            collectionView.Show();
            noItemView?.Show();
            noItemsAnimation?.Play();
            contentViewContainer.Show();
            subcontentView?.ShowSubView();
            Show();
        }
        public virtual void HideView()
        {
            titleView.Hide();
            collectionView.Hide();
            noItemView?.Hide();
            noItemsAnimation?.Stop();
            contentViewContainer.Hide();
            subcontentView?.HideSubView();
            Hide();
        }

        /// <summary>
        /// The menu is kept for DismissMoreMenu. Its items are filled by the sub view when one is
        /// attached, and otherwise by this page's UpdateContentMoreButtonItems.
        /// </summary>
        public void UpdateButtonMoreItems(Components.Menu moreMenu)
        {
            this.moreMenu = moreMenu;

            if (subcontentView != null)
            {
                subcontentView.UpdateSubContentMoreButtonItems(moreMenu);
            }
            else
                UpdateContentMoreButtonItems(moreMenu);
        }

        /// <summary>
        /// Returns the sub view's GetTitleText result, or an empty string when no sub view is
        /// attached.
        /// </summary>
        public string GetSubContentTitle()
        {
            if (IsSubViewAdded)
            {
                return subcontentView.GetTitleText();
            }
            return string.Empty;
        }

        protected virtual void UpdateContentMoreButtonItems(Components.Menu moreMenu)
        {

        }



        /// <summary>
        /// A null menu is only logged. Otherwise the items are copied out first, so they can still
        /// be disposed one by one from the front after Items is cleared; the menu is then dismissed
        /// and forgotten.
        /// </summary>
        protected void DismissMoreMenu()
        {
            if (moreMenu == null)
            {
                Tizen.Log.Error("MUSIC_PLAYER", "Moremenu object is null");
                return;
            }
            List<Components.MenuItem> menuItemsToBeRemoved = new List<Components.MenuItem>();
            foreach (var item in moreMenu.Items)
            {
                menuItemsToBeRemoved.Add(item);
            }
            moreMenu.Items = null; // We should remove the items before dispose
            while (menuItemsToBeRemoved.Count > 0)
            {
                var menuItemToBeRemoved = menuItemsToBeRemoved[0];
                menuItemsToBeRemoved.RemoveAt(0);
                menuItemToBeRemoved.Dispose();
            }
            moreMenu.Dismiss();
            moreMenu = null;
        }

        protected void OnSubViewAdd(SubContentViewAddEventArgs args)
        {
            SubContentViewAdded?.Invoke(this, args);
        }

        protected void OnOperationViewAdd(OperationViewAddEventArgs args)
        {
            OperationViewAdded?.Invoke(this, args);
        }

        /// <summary>
        /// Explicit disposal detaches each child and disposes it before its container; implicit
        /// disposal only runs the base. A repeated call returns at once.
        /// </summary>
        protected override void Dispose(DisposeTypes type)
        {
            if (Disposed)
            {
                return;
            }
            if (type == DisposeTypes.Explicit)
            {
                Remove(contentViewContainer);
                contentViewContainer.Remove(titleView);
                titleView.Dispose();
                titleView = null;

                // Only whichever of collectionView or noItemView is currently attached is removed;
                // collectionView is disposed in either case.
                if (!IsListEmpty)
                {
                    contentViewContainer.Remove(collectionView);
                }
                else
                {
                    contentViewContainer.Remove(noItemView);
                }
                collectionView.Dispose();
                collectionView = null;

                contentViewContainer.Dispose();
                contentViewContainer = null;

                Remove(subContentViewContainer);
                subContentViewContainer.Dispose();
                subContentViewContainer = null;

                // The sub view goes with its container, unsubscribed as in RemoveSubContentView.
                if (subcontentView != null)
                {
                    subcontentView.SubContentOperationViewAdd -= OnSubContentOperationViewAdd;
                    subcontentView.DeleteSubView();
                }
                subcontentView = null;

                moreMenu?.Dismiss();
                moreMenu = null;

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

        /// <summary>
        /// Dismisses this page's more menu before passing on the sub view's operation request with
        /// the same arguments.
        /// </summary>
        private void OnSubContentOperationViewAdd(object sender, OperationViewAddEventArgs e)
        {
            DismissMoreMenu();
            OnOperationViewAdd(e);
        }

        /// <summary>
        /// Empty in the base.
        /// </summary>
        public virtual void ResetViewModel()
        {

        }
    }
}
