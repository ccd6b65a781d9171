// Stand-in for the UI toolkit's view tree: parent and children, shown/hidden, on-window, binding
// context handed to children, touch events and the back key raised by the host's input commands.
// There is no renderer and no layout maths: properties keep what the code sets, and a size set
// through a size or a specification is what is read back.
using System;
using System.Collections.Generic;
using System.Linq;
using Tizen.NUI.Binding;
using Tizen.NUI.BaseComponents;

namespace Tizen.NUI
{
    /// <summary>A handle on a toolkit object.</summary>
    public class BaseHandle : Element, IDisposable
    {
        protected internal bool Disposed { get; private set; }

        public void Dispose()
        {
            if (!Disposed)
            {
                Dispose(DisposeTypes.Explicit);
            }
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(DisposeTypes type)
        {
            Disposed = true;
        }

        /// <summary>A handle tests true while it has a body: set and not disposed.</summary>
        public static bool operator true(BaseHandle handle) => (object)handle != null && !handle.Disposed;

        public static bool operator false(BaseHandle handle) => (object)handle == null || handle.Disposed;
    }

    public class Element : BindableObject
    {
    }

    public class Animatable : BaseHandle
    {
    }

    /// <summary>Something that holds views: a view or a layer.</summary>
    public abstract class Container : Animatable
    {
        internal readonly List<View> ChildList = new List<View>();

        public List<View> Children => ChildList;

        public uint ChildCount => (uint)ChildList.Count;

        public View GetChildAt(uint index) => index < ChildList.Count ? ChildList[(int)index] : null;

        public virtual void Add(View child)
        {
            if (child == null || child.ParentContainer == this)
            {
                return;
            }
            child.ParentContainer?.Remove(child);
            ChildList.Add(child);
            child.ParentContainer = this;
            child.InheritedContextChanged(InheritedContextForChildren);
            if (OnWindowNow)
            {
                child.EnterWindow();
            }
        }

        public virtual void Remove(View child)
        {
            if (child == null || child.ParentContainer != this)
            {
                return;
            }
            ChildList.Remove(child);
            child.ParentContainer = null;
            if (child.IsOnWindow)
            {
                child.LeaveWindow();
            }
        }

        internal abstract bool OnWindowNow { get; }

        internal abstract object InheritedContextForChildren { get; }

        public Container GetParent() => this is View v ? v.ParentContainer : null;
    }

    /// <summary>A window's layer: the root that top-level views are added to.</summary>
    public class Layer : Container
    {
        internal Window Window { get; set; }

        internal override bool OnWindowNow => Window != null && !Window.Disposed;

        internal override object InheritedContextForChildren => null;
    }

    public class ThemeChangedEventArgs : EventArgs
    {
        public string ThemeId { get; internal set; }
        public string PlatformThemeId { get; internal set; }
        public bool IsPlatformThemeChanged { get; internal set; }
    }
}

namespace Tizen.NUI.BaseComponents
{
    using Tizen.NUI.Components;

    public class View : Container
    {
        internal Container ParentContainer;
        private bool onWindow;
        private bool visible = true;
        private Size2D size = new Size2D(0, 0);

        public View()
        {
            ThemeManager.Register(this);
        }

        // ---- bindable properties ----

        public static readonly BindableProperty BackgroundColorProperty = BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(View), null);
        public static readonly BindableProperty BackgroundProperty = BindableProperty.Create(nameof(Background), typeof(PropertyMap), typeof(View), null);
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.Create(nameof(IsEnabled), typeof(bool), typeof(View), true);
        public static readonly BindableProperty OpacityProperty = BindableProperty.Create(nameof(Opacity), typeof(float), typeof(View), 1.0f);
        public static readonly BindableProperty NameProperty = BindableProperty.Create(nameof(Name), typeof(string), typeof(View), "");

        public Color BackgroundColor
        {
            get => (Color)GetValue(BackgroundColorProperty);
            set => SetValue(BackgroundColorProperty, value);
        }

        public PropertyMap Background
        {
            get => (PropertyMap)GetValue(BackgroundProperty);
            set => SetValue(BackgroundProperty, value);
        }

        public string BackgroundImage { get; set; }

        public bool IsEnabled
        {
            get => (bool)GetValue(IsEnabledProperty);
            set => SetValue(IsEnabledProperty, value);
        }

        public float Opacity
        {
            get => (float)GetValue(OpacityProperty);
            set => SetValue(OpacityProperty, value);
        }

        public string Name
        {
            get => (string)GetValue(NameProperty);
            set => SetValue(NameProperty, value);
        }

        // ---- size and place: kept as set ----

        public Size2D Size2D
        {
            // Each read gives a fresh copy that is not tied to the view, so view.Size2D.Width = 5
            // leaves the view's size as it was; the toolkit's Size2D calls back into the view and
            // resizes it.
            get => new Size2D(size.Width, size.Height);
            set
            {
                size = value == null ? new Size2D(0, 0) : new Size2D(value.Width, value.Height);
                widthSpecification = size.Width;
                heightSpecification = size.Height;
                OnSizeSet();
            }
        }

        public Size Size
        {
            get => new Size(size.Width, size.Height);
            set => Size2D = value;
        }

        public float SizeWidth
        {
            get => size.Width;
            set
            {
                size.Width = (int)value;
                widthSpecification = (int)value;
                OnSizeSet();
            }
        }

        public float SizeHeight
        {
            get => size.Height;
            set
            {
                size.Height = (int)value;
                heightSpecification = (int)value;
                OnSizeSet();
            }
        }

        private int widthSpecification;
        private int heightSpecification;

        /// <summary>A size in pixels, or LayoutParamPolicies.MatchParent / WrapContent.</summary>
        public int WidthSpecification
        {
            get => widthSpecification;
            set
            {
                widthSpecification = value;
                // A negative value, which is MatchParent or WrapContent, is only stored, and the
                // kept size stays as it was; in the toolkit a layout resolves it to the parent's
                // size or the content's size.
                if (value >= 0)
                {
                    size.Width = value;
                    OnSizeSet();
                }
            }
        }

        public int HeightSpecification
        {
            get => heightSpecification;
            set
            {
                heightSpecification = value;
                if (value >= 0)
                {
                    size.Height = value;
                    OnSizeSet();
                }
            }
        }

        internal virtual void OnSizeSet() { }
        public Size2D MinimumSize { get; set; }
        public Size2D MaximumSize { get; set; }
        public ResizePolicyType WidthResizePolicy { get; set; }
        public ResizePolicyType HeightResizePolicy { get; set; }

        private Position position = new Position(0, 0);

        public Position2D Position2D
        {
            get => new Position2D((int)position.X, (int)position.Y);
            set => position = value == null ? new Position(0, 0) : new Position(value.X, value.Y);
        }

        public float PositionY
        {
            get => position.Y;
            set => position.Y = value;
        }

        public Position ScreenPosition
        {
            get
            {
                float x = 0, y = 0;
                // Only the views' own positions are added up, stopping at the first ancestor that
                // is not a View: a view at 10 inside a parent at 40 gives 50. The toolkit reports
                // where the renderer placed the view, and that includes positions a layout
                // assigns.
                for (View v = this; v != null; v = v.ParentContainer as View)
                {
                    x += v.position.X;
                    y += v.position.Y;
                }
                return new Position(x, y);
            }
        }

        // ---- looks: kept as set ----

        public Vector4 CornerRadius { get; set; }
        public VisualTransformPolicyType CornerRadiusPolicy { get; set; }
        public float BorderlineWidth { get; set; }
        public Color BorderlineColor { get; set; }
        public Shadow BoxShadow { get; set; }
        public Extents Padding { get; set; }
        public Extents Margin { get; set; }
        public LayoutItem Layout { get; set; }
        public bool ThemeChangeSensitive { get; set; }
        public bool DispatchParentTouchEvents { get; set; } = true;
        public bool AllowOnlyOwnTouch { get; set; }
        public bool ExcludeLayouting { get; set; }
        private string styleName;

        /// <summary>A control takes the current theme's style of this name.</summary>
        public string StyleName
        {
            get => styleName;
            set
            {
                styleName = value;
                ApplyNamedStyle(ThemeManager.GetStyle(value));
            }
        }

        /// <summary>Takes a theme's style: a control all of it, an image view its image and size.</summary>
        internal virtual void ApplyNamedStyle(ViewStyle style) => (this as Control)?.ApplyStyle(style);
        public bool AccessibilityHighlightable { get; set; }

        /// <summary>Puts now where old was: after those of the views before it that are children.</summary>
        internal View Swap(View old, View now, params View[] before)
        {
            Remove(old);
            if (now != null)
            {
                Add(now);
                ChildList.Remove(now);
                ChildList.Insert(before.Count(v => v != null && ChildList.Contains(v)), now);
            }
            return now;
        }

        public void RaiseToTop()
        {
            if (ParentContainer != null)
            {
                ParentContainer.ChildList.Remove(this);
                ParentContainer.ChildList.Add(this);
            }
        }

        public void LowerToBottom()
        {
            if (ParentContainer != null)
            {
                ParentContainer.ChildList.Remove(this);
                ParentContainer.ChildList.Insert(0, this);
            }
        }

        public void Unparent() => ParentContainer?.Remove(this);

        // ---- shown and on-window ----

        public bool Visibility => visible;

        public void Show() => SetVisible(true);

        public void Hide() => SetVisible(false);

        private void SetVisible(bool value)
        {
            if (visible != value)
            {
                visible = value;
                VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs { Visibility = value });
            }
        }

        public bool IsOnWindow => onWindow;

        internal override bool OnWindowNow => onWindow;

        internal void EnterWindow()
        {
            onWindow = true;
            foreach (var child in ChildList.ToList())
            {
                child.EnterWindow();
            }
            AddedToWindow?.Invoke(this, EventArgs.Empty);
        }

        internal void LeaveWindow()
        {
            onWindow = false;
            foreach (var child in ChildList.ToList())
            {
                child.LeaveWindow();
            }
            RemovedFromWindow?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler AddedToWindow;
        public event EventHandler RemovedFromWindow;
        public event EventHandler<VisibilityChangedEventArgs> VisibilityChanged;
        /// <summary>
        /// This stub never raises it; the toolkit raises it after the view is laid out.
        /// </summary>
        public event EventHandler Relayout;

        public class VisibilityChangedEventArgs : EventArgs
        {
            public bool Visibility { get; internal set; }
        }

        /// <summary>The children the screen shows under this view.</summary>
        internal virtual IEnumerable<View> ShownChildren() => ChildList;

        internal override object InheritedContextForChildren => BindingContext;

        internal override object InheritedContext() => ParentContainer is View parent ? parent.BindingContext : null;

        internal override IEnumerable<BindableObject> ContextChildren() => ChildList;

        // ---- input ----

        public event EventHandlerWithReturnType<object, TouchEventArgs, bool> TouchEvent;
        public event EventHandler BackKeyPressed;

        public class TouchEventArgs : EventArgs
        {
            public Touch Touch { get; set; }
        }

        internal bool HasBackHandlers => BackKeyPressed != null;

        internal bool RaiseTouch(PointStateType state)
        {
            bool consumed = false;
            if (TouchEvent != null)
            {
                var e = new TouchEventArgs { Touch = new Touch(state) };
                foreach (EventHandlerWithReturnType<object, TouchEventArgs, bool> handler in TouchEvent.GetInvocationList())
                {
                    consumed |= handler(this, e);
                }
            }
            return consumed;
        }

        internal void RaiseBackKey() => BackKeyPressed?.Invoke(this, EventArgs.Empty);

        /// <summary>The toolkit's own touch behaviour (a button's press and click, an item's
        /// selection); true when the view takes the touch.</summary>
        internal virtual bool OnHostTouch(PointStateType state) => false;

        // ---- accessibility: kept; a screen reader would raise these ----

        public event EventHandler AccessibilityActivated;
        public event EventHandler<AccessibilityNameRequestedEventArgs> AccessibilityNameRequested;

        public class AccessibilityNameRequestedEventArgs : EventArgs
        {
            public string Name { get; set; }
        }

        /// <summary>
        /// The types are ignored and nothing is stored; the toolkit keeps them to choose what a
        /// screen reader reads for the view.
        /// </summary>
        public void SetAccessibilityReadingInfoTypes(AccessibilityReadingInfoTypes types) { }

        /// <summary>What a screen reader would announce for the view.</summary>
        internal string AccessibilityNameNow()
        {
            var e = new AccessibilityNameRequestedEventArgs();
            AccessibilityNameRequested?.Invoke(this, e);
            return e.Name;
        }

        // ---- theme ----

        protected virtual void OnThemeChanged(object sender, ThemeChangedEventArgs e) { }

        internal void ThemeChangedByHost(ThemeChangedEventArgs e)
        {
            if (ThemeChangeSensitive && !Disposed)
            {
                OnThemeChanged(this, e);
            }
        }

        // ---- the screen ----

        /// <summary>The text the screen shows for this view, if any.</summary>
        internal virtual string HostText() => AccessibilityNameRequested != null ? AccessibilityNameNow() : null;

        /// <summary>One line of the screen: type, name, text, image and state.</summary>
        internal virtual string Describe()
        {
            var parts = new List<string> { GetType().Name };
            if (!string.IsNullOrEmpty(Name))
            {
                parts[0] += "(" + Name + ")";
            }
            string text = HostText();
            if (text != null)
            {
                parts.Add("\"" + text.Replace("\n", "\\n") + "\"");
            }
            string image = HostImage();
            if (!string.IsNullOrEmpty(image))
            {
                parts.Add("image=" + image + (HostResources.Exists(image) ? "" : " (missing)"));
            }
            parts.AddRange(HostState());
            return string.Join(" ", parts);
        }

        internal virtual string HostImage() => HostResources.Resolve(BackgroundImage);

        internal virtual IEnumerable<string> HostState()
        {
            if (!IsEnabled)
            {
                yield return "[disabled]";
            }
            if (Opacity < 1)
            {
                yield return "[opacity " + Opacity.ToString("0.##", global::System.Globalization.CultureInfo.InvariantCulture) + "]";
            }
        }

        protected override void Dispose(DisposeTypes type)
        {
            if (Disposed)
            {
                return;
            }
            ParentContainer?.Remove(this);
            ThemeManager.Unregister(this);
            base.Dispose(type);
        }
    }

    [Flags]
    public enum AccessibilityReadingInfoTypes
    {
        Name = 0x1,
    }

    public enum VisualTransformPolicyType
    {
        Absolute,
    }
}
