using System;
using System.Collections.Generic;
using System.Linq;
using MusicPlayer.Common;
using MusicPlayer.Models;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Binding;
using Tizen.NUI.Components;

namespace MusicPlayer.Views
{
    /// <summary>
    /// A library tab over one kind of item: the count and kind in the title row, the items in the
    /// list (or the "no items" notice), a tapped item handed to the subclass.
    /// </summary>
    internal abstract class LibraryContentView<T> : BaseContentView where T : class
    {
        protected readonly ListViewModel<T> listViewModel = new ListViewModel<T>();
        private readonly TextLabel countLabel;
        private readonly TextLabel countTitleLabel;

        protected LibraryContentView(DataTemplate itemTemplate)
        {
            countLabel = CreateTitleLabel();
            titleView.Add(countLabel);
            countTitleLabel = CreateTitleLabel();
            titleView.Add(countTitleLabel);
            RelativeLayout.SetLeftTarget(countTitleLabel, countLabel);
            RelativeLayout.SetLeftRelativeOffset(countTitleLabel, 1.0f);

            collectionView.ItemTemplate = itemTemplate;
            collectionView.ItemsSource = listViewModel;
            collectionView.SelectionChanged += OnSelectionChanged;
        }

        /// <summary>
        /// Reads the items again from the media database, and the open page's tracks.
        /// </summary>
        public override void ResetViewModel()
        {
            listViewModel.Reload(LoadItems());
            countLabel.Text = listViewModel.Count.ToString();
            countTitleLabel.TranslatableText = CountTitle(listViewModel.Count);
            if (listViewModel.Count == 0 && !IsListEmpty)
            {
                AddNoItemView();
            }
            else if (listViewModel.Count > 0 && IsListEmpty)
            {
                RemoveNoItemView();
            }
            (subcontentView as TrackListSubContentView)?.Reload();
        }

        /// <summary>
        /// The operations the more-menu offers on the listed items.
        /// </summary>
        protected virtual OperationViewType[] Operations => new[] { OperationViewType.Delete, OperationViewType.Share, OperationViewType.AddToPlaylist };

        /// <summary>
        /// Each operation opens a select view over the listed items; an empty list offers none.
        /// </summary>
        protected override void UpdateContentMoreButtonItems(Menu moreMenu)
        {
            if (listViewModel.Count == 0)
            {
                return;
            }
            moreMenu.Items = Operations.Select(type => CreateMenuItem(type, () =>
            {
                DismissMoreMenu();
                OnOperationViewAdd(new OperationViewAddEventArgs(type, listViewModel));
            })).ToList();
        }

        protected abstract IEnumerable<T> LoadItems();

        /// <summary>
        /// Translation id of the kind after the count.
        /// </summary>
        protected abstract string CountTitle(int count);

        protected abstract void OnItemSelected(T item);

        /// <summary>
        /// Shows the page over the list and tells the main view.
        /// </summary>
        protected void OpenPage(TrackListSubContentView page)
        {
            AddSubContentView(page);
            OnSubViewAdd(new SubContentViewAddEventArgs());
        }

        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (collectionView.SelectedItem is T item)
            {
                // Cleared so that the same item can be tapped again.
                collectionView.SelectedItem = null;
                OnItemSelected(item);
            }
        }

        private static TextLabel CreateTitleLabel()
        {
            return new TextLabel()
            {
                StyleName = "LabelText",
                ThemeChangeSensitive = true,
                PixelSize = 28.SpToPx(),
                FontFamily = "BreezeSans",
                FontStyle = UIFontStyles.AllNormal,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Extents(0, 8, 0, 0).SpToPx(),
            };
        }

        /// <summary>
        /// A more-menu item named after the operation.
        /// </summary>
        internal static MenuItem CreateMenuItem(OperationViewType type, Action clicked)
        {
            var item = new MenuItem()
            {
                TranslatableText = type switch
                {
                    OperationViewType.Share => "IDS_SHARE",
                    OperationViewType.Delete => "IDS_DELETE",
                    OperationViewType.AddToPlaylist => "IDS_ADD_TO_PLAYLIST",
                    OperationViewType.AddToCurrentPlaylist => "IDS_ADD_TRACKS",
                    _ => "IDS_REMOVE",
                },
            };
            item.Clicked += (s, e) => clicked();
            return item;
        }

        /// <summary>
        /// A row with an image, a title and a subtitle bound to the item's properties.
        /// </summary>
        internal static DataTemplate LinearItemTemplate(string imagePath, string title, string subtitle)
        {
            return new DataTemplate(() =>
            {
                var item = new DefaultLinearItem()
                {
                    WidthSpecification = LayoutParamPolicies.MatchParent,
                    HeightSpecification = 108.SpToPx(),
                };
                var icon = new ImageView()
                {
                    WidthSpecification = 70.SpToPx(),
                    HeightSpecification = 70.SpToPx(),
                };
                icon.SetBinding(ImageView.ResourceUrlProperty, imagePath);
                item.Icon = icon;
                item.Label.SetBinding(TextLabel.TextProperty, title);
                item.SubLabel.SetBinding(TextLabel.TextProperty, subtitle);
                return item;
            });
        }

        /// <summary>
        /// A select-list row without its check box: image, title and up to four details.
        /// </summary>
        internal static DataTemplate DetailItemTemplate(string imagePath, string title, params (string Path, bool Translated)[] details)
        {
            return new DataTemplate(() =>
            {
                var item = new SelectListLayout();
                item.Checkbox.Hide();
                item.Icon.SetBinding(ImageView.ResourceUrlProperty, imagePath);
                item.TitleLabel.SetBinding(TextLabel.TextProperty, title);
                var labels = new[] { item.SubtitleLabel, item.SubtitleLabel2, item.SubtitleLabel3, item.SubtitleLabel4 };
                for (int i = 0; i < details.Length; i++)
                {
                    labels[i].SetBinding(details[i].Translated ? TextLabel.TranslatableTextProperty : TextLabel.TextProperty, details[i].Path);
                }
                return item;
            });
        }
    }
}
