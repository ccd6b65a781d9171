/*
 * Shows the installed apps as a vertically scrolling grid where several can be selected at once,
 * with a header whose add button is bound to the binding context. Each item uses a
 * SelectAppItemLayout bound to the item's Name, IconUrl and IsSelected. The view is sized to the
 * default window and recolored whenever the theme changes.
 */
using Apps.Common;
using System.Windows.Input;
using Tizen;
using Tizen.Applications;
using Tizen.NUI;
using Tizen.NUI.Binding;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace Apps.Views
{
    internal class SelectAppsView : CollectionView
    {
        private ICommand addSelectedAppsCommand;

        public ICommand AddSelectedAppsCommand
        {
            get => (ICommand)GetValue(AddSelectedAppsCommandProperty);
            set => SetValue(AddSelectedAppsCommandProperty, value);
        }

        /// <summary>
        /// The property-changed callback stores each new command in the backing field, and
        /// defaultValueCreator returns that field, so reading the property before any set yields
        /// whatever the field holds.
        /// </summary>
        public static readonly BindableProperty AddSelectedAppsCommandProperty =
            BindableProperty.Create(
                nameof(AddSelectedAppsCommand),
            typeof(ICommand),
            typeof(SelectAppsView),
            null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                var view = (SelectAppsView)bindable;
                if (oldValue != newValue)
                {
                    view.addSelectedAppsCommand = (ICommand)newValue;
                }
            },
            defaultValueCreator: (bindable) => ((SelectAppsView)bindable).addSelectedAppsCommand);

        public SelectAppsView()
        {
            Name = "SelectAppsView";
            ThemeChangeSensitive = true;
            CornerRadius = 24.SpToPx();
            // Header is still null here, so this first call only sizes the view itself; later
            // calls also match the header's width.
            UpdateSize();

            ItemsLayouter = new GridLayouter();
            ScrollingDirection = ScrollableBase.Direction.Vertical;
            SelectionMode = ItemSelectionMode.Multiple;
            Header = new SelectAppsViewHeader();

            // The template runs once for each item shown; the binding paths are resolved against
            // that item's binding context.
            ItemTemplate = new global::Tizen.NUI.Binding.DataTemplate(() =>
                          {
                              SelectAppItemLayout itemLayout = new SelectAppItemLayout();

                              itemLayout.Label.SetBinding(TextLabel.TextProperty, "Name");
                              itemLayout.Icon.SetBinding(ImageView.ResourceUrlProperty, "IconUrl");
                              itemLayout.SelectButton.SetBinding(Button.IsSelectedProperty, "IsSelected");

                              return itemLayout;
                          });

            ((SelectAppsViewHeader)Header).AddButton.SetBinding(Tizen.NUI.Components.Control.CommandProperty, "AppsSelectedCommand");
            ((SelectAppsViewHeader)Header).AddButton.SetBinding(View.IsEnabledProperty, "IsAppsSelected");
            Log.Info("AppsApplication", "SelectAppsView");
            UpdateTheme();
            ThemeManager.ThemeChanged += OnSelectAppsViewThemeChanged;
        }

        public void UpdateSize()
        {
            Window window = NUIApplication.GetDefaultWindow();
            // Public so the view can be sized again when the window changes size.
            Size2D = window.Size;

            if (Header != null)
            {
                Header.SizeWidth = window.Size.Width;
            }
        }

        private void OnSelectAppsViewThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            UpdateTheme();
        }

        private void UpdateTheme()
        {
            BackgroundColor = AppConstants.AppsBackgroundColor;
        }

        protected override void Dispose(DisposeTypes type)
        {
            if (Disposed)
            {
                return;
            }

            if (type == DisposeTypes.Explicit)
            {
                //Called by User
                //Release your own managed resources here.
                //You should release all of your own disposable objects here.
                ThemeManager.ThemeChanged -= OnSelectAppsViewThemeChanged;
                // Header is disposed explicitly because this view created it; the item views
                // belong to the base collection view.
                Header.Dispose();
            }

            //You must call base.Dispose(type) with given type parameter
            Log.Info("AppsApplication", "Dispose SelectAppsView");
            base.Dispose(type);
        }
    }
}
