/*
 * Defines the look of one notification row: a full-width item 80 sp tall with a title label, a sub
 * label, and an extra button showing a clear-bin icon. Colors and the icon URL come from
 * AppConstants. They are applied once in the constructor and again on every theme change, through
 * a handler that is removed only when the item is disposed explicitly.
 */
using Tizen.NUI;
using Tizen.NUI.Binding;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;
using Notifications.Common;

namespace Notifications.Views
{
    /// <summary>
    /// An item's structure for list items.
    /// </summary>
    internal class ItemLayout : DefaultLinearItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ItemLayout()
        {
            WidthSpecification = LayoutParamPolicies.MatchParent;
            // Sizes are given in sp and converted to pixels so they scale with the display.
            HeightSpecification = GraphicsTypeExtensions.SpToPx(80);

            Label.HorizontalAlignment = HorizontalAlignment.Begin;
            // Label is aligned to the bottom of its area and SubLabel to the top, so the two lines
            // of text meet around the middle of the row.
            Label.VerticalAlignment = VerticalAlignment.Bottom;
            Label.FontFamily = "BreezeSans";
            Label.PixelSize = GraphicsTypeExtensions.SpToPx(24);

            SubLabel.HorizontalAlignment = HorizontalAlignment.Begin;
            SubLabel.VerticalAlignment = VerticalAlignment.Top;
            SubLabel.FontFamily = "BreezeSans";
            SubLabel.PixelSize = GraphicsTypeExtensions.SpToPx(24);


            // The button and its icon share the same ClearBinSize, and both backgrounds are
            // transparent so only the icon shows.
            Extra = new Button(new ButtonStyle()
            {
                Size = GraphicsTypeExtensions.SpToPx(AppConstants.ClearBinSize),
                BackgroundColor = Color.Transparent,
                Icon = new ImageViewStyle
                {
                    BackgroundColor = Color.Transparent,
                    Size = GraphicsTypeExtensions.SpToPx(AppConstants.ClearBinSize),
                },
                IsEnabled = true,
                IsSelectable= false,
            });

            // UpdateTheme casts Extra to Button, so it must run after Extra is assigned above.
            UpdateTheme();
            ThemeManager.ThemeChanged += OnItemThemeChanged;
        }

        private void OnItemThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            UpdateTheme();
        }

        private void UpdateTheme()
        {
            Label.TextColor = AppConstants.NotificationsTextColor;
            SubLabel.TextColor = AppConstants.NotificationsTextColor;
            ((Button)Extra).IconURL = AppConstants.ClearBinIconUrl;
        }

        protected override void Dispose(DisposeTypes type)
        {
            if (Disposed)
            {
                return;
            }

            // The ThemeChanged handler is detached only on explicit disposal.
            if (type == DisposeTypes.Explicit)
            {
                ThemeManager.ThemeChanged -= OnItemThemeChanged;
            }

            Tizen.Log.Info("Notifications", "Dispose ItemLayout");

            base.Dispose(type);
        }
    }
}
