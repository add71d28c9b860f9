// Stand-in for the maker's library (Ragnarok): data binding of controls, tool strip items and plain objects.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Ragnarok.Forms.Converter;

namespace Ragnarok.Forms.Bindings
{
    public enum BindingMode
    {
        TwoWay,
        OneWay,
    }

    /// <summary>
    /// Bindings of one control. The target shows the source property (an INotifyPropertyChanged
    /// source updates it, on the UI thread); two-way bindings write the target's value back when
    /// its "&lt;Property&gt;Changed" event or its PropertyChanged is raised.
    /// </summary>
    public sealed class BindingsCollection
    {
        private readonly Control owner;
        private readonly List<Binding> bindings = new List<Binding>();

        public BindingsCollection(Control owner)
        {
            this.owner = owner ?? throw new ArgumentNullException(nameof(owner));
            owner.Disposed += (_, __) => Clear();
        }

        /// <param name="format">A format such as "手数 {0}" for the value shown (one-way).</param>
        public void Add(object target, string targetProperty, object source, string sourceProperty,
                        BindingMode mode = BindingMode.TwoWay, string format = null)
        {
            AddBinding(new Binding(owner, target, targetProperty, source, sourceProperty, mode, format, null));
        }

        public void Add(object target, string targetProperty, object source, string sourceProperty, IValueConverter converter)
        {
            AddBinding(new Binding(owner, target, targetProperty, source, sourceProperty, BindingMode.TwoWay, null, converter));
        }

        private void AddBinding(Binding binding)
        {
            lock (bindings) bindings.Add(binding);
        }

        public void Clear()
        {
            lock (bindings)
            {
                bindings.ForEach(_ => _.Detach());
                bindings.Clear();
            }
        }

        private sealed class Binding
        {
            private readonly Control owner;
            private readonly object target, source;
            private readonly PropertyInfo targetProperty, sourceProperty;
            private readonly string format;
            private readonly IValueConverter converter;
            private EventInfo targetEvent;
            private Delegate targetHandler;
            private bool updating, detached;

            public Binding(Control owner, object target, string targetProperty, object source, string sourceProperty,
                           BindingMode mode, string format, IValueConverter converter)
            {
                this.owner = owner;
                this.target = target ?? throw new ArgumentNullException(nameof(target));
                this.source = source ?? throw new ArgumentNullException(nameof(source));
                this.targetProperty = FindProperty(target, targetProperty);
                this.sourceProperty = FindProperty(source, sourceProperty);
                this.format = format;
                this.converter = converter;

                if (source is INotifyPropertyChanged s) s.PropertyChanged += Source_PropertyChanged;
                UpdateTarget();

                if (mode != BindingMode.TwoWay || format != null || this.sourceProperty.GetSetMethod() == null) return;
                targetEvent = target.GetType().GetEvent(targetProperty + "Changed");
                if (targetEvent != null)
                {
                    var method = typeof(Binding).GetMethod(nameof(Target_Changed), BindingFlags.NonPublic | BindingFlags.Instance);
                    targetHandler = Delegate.CreateDelegate(targetEvent.EventHandlerType, this, method);
                    targetEvent.AddEventHandler(target, targetHandler);
                }
                else if (target is INotifyPropertyChanged t) t.PropertyChanged += Target_PropertyChanged;
            }

            public void Detach()
            {
                detached = true;
                if (source is INotifyPropertyChanged s) s.PropertyChanged -= Source_PropertyChanged;
                if (targetEvent != null) targetEvent.RemoveEventHandler(target, targetHandler);
                else if (target is INotifyPropertyChanged t) t.PropertyChanged -= Target_PropertyChanged;
            }

            private static PropertyInfo FindProperty(object obj, string name)
            {
                // Walks down from the object's own type so that a property hidden with 'new' is found once.
                for (var type = obj.GetType(); type != null; type = type.BaseType)
                {
                    var p = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                    if (p != null) return p;
                }
                throw new ArgumentException(string.Format("{0} has no property '{1}'.", obj.GetType(), name));
            }

            private static bool Matches(PropertyChangedEventArgs e, PropertyInfo p)
            {
                return string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == p.Name;
            }

            private void Source_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (Matches(e, sourceProperty)) owner.UIProcess(UpdateTarget, false);
            }

            private void Target_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (Matches(e, targetProperty)) UpdateSource();
            }

            private void Target_Changed(object sender, EventArgs e)
            {
                UpdateSource();
            }

            private void UpdateTarget()
            {
                if (detached || updating) return;
                var value = sourceProperty.GetValue(source);
                if (converter != null) value = converter.Convert(value, targetProperty.PropertyType);
                else if (format != null) value = string.Format(format, value);
                Set(target, targetProperty, value);
            }

            private void UpdateSource()
            {
                if (detached || updating) return;
                var value = targetProperty.GetValue(target);
                if (converter != null) value = converter.ConvertBack(value, sourceProperty.PropertyType);
                Set(source, sourceProperty, value);
            }

            private void Set(object obj, PropertyInfo property, object value)
            {
                value = ChangeType(value, property.PropertyType);
                if (Equals(property.GetValue(obj), value)) return;
                updating = true;
                try { property.SetValue(obj, value); }
                finally { updating = false; }
            }

            private static object ChangeType(object value, Type type)
            {
                type = Nullable.GetUnderlyingType(type) ?? type;
                if (value == null) return null;
                if (type.IsInstanceOfType(value)) return value;
                if (type.IsEnum) return Enum.ToObject(type, value);
                if (type == typeof(string)) return value.ToString();
                return value is IConvertible ? Convert.ChangeType(value, type) : value;
            }
        }
    }
}
