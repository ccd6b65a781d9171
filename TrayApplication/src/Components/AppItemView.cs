using System;
using System.Windows.Input;
using Tizen.NUI;
using Tizen.NUI.Binding;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;
using TrayApplication.Common;

namespace TrayApplication.Components
{
    /// <summary>
    /// An app icon of the tray: the icon on its background, the label below, and in remove mode a
    /// cross button. A tap opens the app, a press of 500 ms is a long press.
    /// </summary>
    public class AppItemView : View
    {
        /// <summary>
        /// The command run with the item when the icon is tapped
        /// </summary>
        public static readonly BindableProperty AppSelectCommandProperty = BindableProperty.Create(
            nameof(AppSelectCommand),
            typeof(ICommand),
            typeof(AppItemView),
            null,
            propertyChanged: (bindable, oldValue, newValue) => ((AppItemView)bindable).appSelectCommand = (ICommand)newValue,
            defaultValueCreator: (bindable) => ((AppItemView)bindable).appSelectCommand);

        private ICommand appSelectCommand;
        private Timer timer;
        private bool isMoved;
        private bool isLongPressed;
        private bool touchEventAdded;

        /// <summary>
        /// Constructor of AppItemView
        /// </summary>
        public AppItemView()
        {
            WidthSpecification = 138.SpToPx();
            HeightSpecification = 157.SpToPx();
            Layout = new LinearLayout()
            {
                LinearOrientation = LinearLayout.Orientation.Vertical,
                HorizontalAlignment = HorizontalAlignment.Center,
                CellPadding = new Size2D(0, 8).SpToPx(),
            };

            IconBackground = new View()
            {
                Size2D = new Size2D(112, 112).SpToPx(),
                CornerRadius = new Vector4(24f, 24f, 24f, 24f),
                Layout = new LinearLayout() { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center },
            };
            Add(IconBackground);

            Icon = new ImageView() { Size2D = new Size2D(80, 80).SpToPx() };
            IconBackground.Add(Icon);

            Label = new TextLabel()
            {
                WidthSpecification = LayoutParamPolicies.MatchParent,
                PixelSize = 16.SpToPx(),
                TextColor = Resources.TextColor,
                HorizontalAlignment = HorizontalAlignment.Center,
                Ellipsis = true,
            };
            Add(Label);

            AddTouchEvent();
        }

        /// <summary>
        /// Raised when the icon is pressed for 500 ms
        /// </summary>
        public event EventHandler<EventArgs> LongPressed;

        /// <summary>
        /// Raised with this item as sender when its cross button (or in remove mode the icon) is
        /// tapped
        /// </summary>
        public event EventHandler<EventArgs> RemoveClicked;

        public ICommand AppSelectCommand
        {
            get => (ICommand)GetValue(AppSelectCommandProperty);
            set => SetValue(AppSelectCommandProperty, value);
        }

        public ImageView Icon { get; }

        public TextLabel Label { get; }

        public View IconBackground { get; }

        /// <summary>
        /// The cross button, there in remove mode only
        /// </summary>
        public Button CrossButton { get; private set; }

        /// <summary>
        /// Shows the cross button that asks to remove the app from the tray
        /// </summary>
        public void AddCrossButton()
        {
            if (CrossButton == null)
            {
                CrossButton = new Button()
                {
                    Name = "CrossButton",
                    Size2D = new Size2D(32, 32).SpToPx(),
                    IconURL = Resources.GetImagePath() + "cross.png",
                    BackgroundColor = Color.Transparent,
                    ExcludeLayouting = true,
                    Position2D = new Position2D(106, 0),
                };
                Add(CrossButton);
                CrossButton.Clicked += (sender, e) => RemoveClicked?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Takes the cross button away
        /// </summary>
        public void RemoveCrossButton()
        {
            if (CrossButton != null)
            {
                Remove(CrossButton);
                CrossButton.Dispose();
                CrossButton = null;
            }
        }

        /// <summary>
        /// Lets the icon take touches: taps and long presses
        /// </summary>
        public void AddTouchEvent()
        {
            if (!touchEventAdded)
            {
                TouchEvent += OnTouched;
                touchEventAdded = true;
            }
        }

        /// <summary>
        /// Lets touches on the icon pass to the views below it
        /// </summary>
        public void RemoveTouchEvent()
        {
            DisposeTimer();
            TouchEvent -= OnTouched;
            touchEventAdded = false;
        }

        private void ItemClicked()
        {
            // While the cross button is shown a tap asks for removal, as the cross does, and never
            // opens the app.
            if (CrossButton != null)
            {
                RemoveClicked?.Invoke(this, new EventArgs());
            }
            else
            {
                AppSelectCommand?.Execute(BindingContext);
            }
        }

        private bool OnTouched(object source, TouchEventArgs e)
        {
            if (e.Touch.GetState(0) == PointStateType.Down)
            {
                DisposeTimer();
                isMoved = false;
                isLongPressed = false;
                timer = new Timer(500);
                timer.Tick += (object sender, Timer.TickEventArgs ev) =>
                {
                    if (!isMoved)
                    {
                        isLongPressed = true;
                        LongPressed?.Invoke(this, new EventArgs());
                    }
                    return false;
                };
                timer.Start();
            }
            else
            {
                DisposeTimer();
                if (e.Touch.GetState(0) == PointStateType.Up)
                {
                    if (!isLongPressed && !isMoved)
                    {
                        ItemClicked();
                    }
                    isLongPressed = false;
                }
                else
                {
                    isMoved = true;
                }
            }
            return true;
        }

        private void DisposeTimer()
        {
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
                timer = null;
            }
        }

        protected override void Dispose(DisposeTypes type)
        {
            if (Disposed)
            {
                return;
            }
            if (type == DisposeTypes.Explicit)
            {
                DisposeTimer();
                RemoveCrossButton();
            }
            base.Dispose(type);
        }
    }
}
