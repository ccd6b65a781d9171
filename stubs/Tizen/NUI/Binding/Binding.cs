// Stand-in for the UI toolkit's data binding: bindable properties with defaults, default-value
// creators and change callbacks; bindings by property path against the BindingContext (which
// children inherit), following INotifyPropertyChanged, and writing back for TwoWay bindings.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Input;

namespace Tizen.NUI.Binding
{
    /// <summary>
    /// Only two modes exist here, and TwoWay is the zero value. The toolkit's enum also has
    /// Default, OneWayToSource and OneTime, with Default first.
    /// </summary>
    public enum BindingMode
    {
        TwoWay,
        OneWay,
    }

    public sealed class BindableProperty
    {
        public delegate void BindingPropertyChangedDelegate(BindableObject bindable, object oldValue, object newValue);
        public delegate void BindingPropertyChangingDelegate(BindableObject bindable, object oldValue, object newValue);
        public delegate bool ValidateValueDelegate(BindableObject bindable, object value);
        public delegate object CoerceValueDelegate(BindableObject bindable, object value);
        public delegate object CreateDefaultValueDelegate(BindableObject bindable);

        public Type ReturnType { get; private set; }
        public object DefaultValue { get; private set; }
        public BindingMode DefaultBindingMode { get; private set; }

        internal BindingPropertyChangedDelegate PropertyChanged;
        internal CreateDefaultValueDelegate DefaultValueCreator;

        /// <summary>The validate, changing and coerce callbacks are taken and not run (none is given).</summary>
        public static BindableProperty Create(string propertyName, Type returnType, Type declaringType, object defaultValue = null,
            BindingMode defaultBindingMode = BindingMode.OneWay, ValidateValueDelegate validateValue = null,
            BindingPropertyChangedDelegate propertyChanged = null, BindingPropertyChangingDelegate propertyChanging = null,
            CoerceValueDelegate coerceValue = null, CreateDefaultValueDelegate defaultValueCreator = null)
        {
            if (defaultValue == null && returnType.IsValueType && defaultValueCreator == null)
            {
                defaultValue = Activator.CreateInstance(returnType);
            }
            // propertyName and declaringType are dropped, so this property keeps no name or
            // declaring type. A null name is not rejected, whereas the toolkit's Create throws
            // ArgumentNullException for it.
            return new BindableProperty
            {
                ReturnType = returnType,
                DefaultValue = defaultValue,
                DefaultBindingMode = defaultBindingMode,
                PropertyChanged = propertyChanged,
                DefaultValueCreator = defaultValueCreator,
            };
        }
    }

    public abstract class BindableObject
    {
        private readonly Dictionary<BindableProperty, object> values = new Dictionary<BindableProperty, object>();
        private readonly Dictionary<BindableProperty, Applied> bindings = new Dictionary<BindableProperty, Applied>();
        private object bindingContext;
        private bool contextSetHere;
        private int writingFromSource;

        private class Applied
        {
            public string Path;
            public INotifyPropertyChanged Source;
            public PropertyChangedEventHandler Handler;
        }

        public object BindingContext
        {
            get => bindingContext;
            set
            {
                contextSetHere = value != null;
                ChangeContext(value);
                if (!contextSetHere)
                {
                    InheritedContextChanged(InheritedContext());
                }
            }
        }

        /// <summary>What a child takes when its own context is not set: the parent's.</summary>
        internal virtual object InheritedContext() => null;

        /// <summary>The bindable children that inherit this object's context.</summary>
        internal virtual IEnumerable<BindableObject> ContextChildren() => Enumerable.Empty<BindableObject>();

        internal void InheritedContextChanged(object context)
        {
            if (!contextSetHere)
            {
                ChangeContext(context);
            }
        }

        private void ChangeContext(object value)
        {
            if (ReferenceEquals(bindingContext, value))
            {
                return;
            }
            bindingContext = value;
            foreach (var property in bindings.Keys.ToList())
            {
                Apply(property);
            }
            foreach (var child in ContextChildren().ToList())
            {
                child.InheritedContextChanged(value);
            }
        }

        public object GetValue(BindableProperty property)
        {
            if (values.TryGetValue(property, out object value))
            {
                return value;
            }
            return property.DefaultValueCreator != null ? property.DefaultValueCreator(this) : property.DefaultValue;
        }

        public void SetValue(BindableProperty property, object value)
        {
            SetValueCore(property, value);
            // A binding keeps no mode of its own, so write-back follows the property's
            // DefaultBindingMode. A local SetValue also leaves a OneWay binding in place, where
            // the toolkit removes that binding.
            if (writingFromSource == 0 && property.DefaultBindingMode == BindingMode.TwoWay && bindings.TryGetValue(property, out var applied))
            {
                WriteBack(applied, value);
            }
        }

        public void ClearValue(BindableProperty property)
        {
            object old = GetValue(property);
            values.Remove(property);
            object now = GetValue(property);
            if (!Equals(old, now))
            {
                Changed(property, old, now);
            }
        }

        private void SetValueCore(BindableProperty property, object value)
        {
            object old = GetValue(property);
            if (Equals(old, value) && values.ContainsKey(property))
            {
                return;
            }
            values[property] = value;
            if (!Equals(old, value))
            {
                Changed(property, old, value);
            }
        }

        private void Changed(BindableProperty property, object old, object value)
        {
            property.PropertyChanged?.Invoke(this, old, value);
        }

        public void SetBinding(BindableProperty targetProperty, string path)
        {
            RemoveBinding(targetProperty);
            bindings[targetProperty] = new Applied { Path = path };
            Apply(targetProperty);
        }

        public void RemoveBinding(BindableProperty property)
        {
            if (bindings.TryGetValue(property, out var applied))
            {
                if (applied.Source != null)
                {
                    applied.Source.PropertyChanged -= applied.Handler;
                }
                bindings.Remove(property);
            }
        }

        private void Apply(BindableProperty property)
        {
            var applied = bindings[property];
            if (applied.Source != null)
            {
                applied.Source.PropertyChanged -= applied.Handler;
                applied.Source = null;
            }
            object source = bindingContext;
            string path = applied.Path ?? "";
            string first = path.Split('.')[0];
            if (source is INotifyPropertyChanged notifying)
            {
                applied.Source = notifying;
                applied.Handler = (s, e) =>
                {
                    // Only the context's own change of the path's first part is followed; a change
                    // deeper in a dotted path is never seen. The toolkit's binding listens at each
                    // part of the path.
                    if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == first)
                    {
                        Transfer(property, applied);
                    }
                };
                notifying.PropertyChanged += applied.Handler;
            }
            Transfer(property, applied);
        }

        private void Transfer(BindableProperty property, Applied applied)
        {
            object source = bindingContext;
            writingFromSource++;
            try
            {
                if (TryRead(source, applied.Path, out object value))
                {
                    SetValueCore(property, Convert(value, property.ReturnType));
                }
                else
                {
                    ClearValue(property);
                }
            }
            finally
            {
                writingFromSource--;
            }
        }

        private static bool TryRead(object source, string path, out object value)
        {
            value = source;
            if (source == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(path) || path == ".")
            {
                return true;
            }
            foreach (string part in path.Split('.'))
            {
                if (value == null)
                {
                    return false;
                }
                var info = value.GetType().GetProperty(part, BindingFlags.Public | BindingFlags.Instance);
                if (info == null || !info.CanRead)
                {
                    return false;
                }
                value = info.GetValue(value);
            }
            return true;
        }

        private static void WriteBack(Applied applied, object value)
        {
            object target = applied.Source;
            if (target == null)
            {
                return;
            }
            string[] parts = applied.Path.Split('.');
            for (int i = 0; i < parts.Length - 1 && target != null; i++)
            {
                target = target.GetType().GetProperty(parts[i])?.GetValue(target);
            }
            var info = target?.GetType().GetProperty(parts[parts.Length - 1], BindingFlags.Public | BindingFlags.Instance);
            if (info != null && info.CanWrite)
            {
                info.SetValue(target, Convert(value, info.PropertyType));
            }
        }

        private static object Convert(object value, Type type)
        {
            if (value == null || type == typeof(object) || type.IsInstanceOfType(value))
            {
                return value;
            }
            if (type == typeof(string))
            {
                return value.ToString();
            }
            try
            {
                return global::System.Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type, global::System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return value;
            }
        }
    }

    public static class BindableObjectExtensions
    {
        public static void SetBinding(this BindableObject self, BindableProperty targetProperty, string path)
        {
            self.SetBinding(targetProperty, path);
        }
    }

    public class Command : ICommand
    {
        private readonly Action<object> execute;

        public event EventHandler CanExecuteChanged;

        public Command(Action<object> execute)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
        }

        public Command(Action execute)
            : this(o => execute())
        {
            if (execute == null)
            {
                throw new ArgumentNullException(nameof(execute));
            }
        }

        /// <summary>Always true: no command is given a condition.</summary>
        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => execute(parameter);
    }

    public sealed class Command<T> : Command
    {
        /// <summary>
        /// The parameter is cast without a check, so a null for a value-type T, or a parameter of
        /// another type, throws here. The toolkit's Command&lt;T&gt; skips the action for such a
        /// parameter and rejects a null execute at once, which this stub does only when Execute
        /// runs.
        /// </summary>
        public Command(Action<T> execute)
            : base(o => execute((T)o))
        {
        }
    }

    public class DataTemplate
    {
        private readonly Func<object> create;

        /// <summary>
        /// A null loadTemplate is accepted, and CreateContent then gives null; the toolkit's
        /// template throws ArgumentNullException for it.
        /// </summary>
        public DataTemplate(Func<object> loadTemplate)
        {
            create = loadTemplate;
        }

        public object CreateContent() => create?.Invoke();
    }
}
