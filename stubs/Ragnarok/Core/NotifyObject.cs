// Stand-in for the maker's library (Ragnarok): change-notifying property store.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Ragnarok.ObjectModel
{
    /// <summary>
    /// The property re-raises its change when the named property changes: a property of the
    /// same object, or (with a type) a property of a depend model of that type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public sealed class DependOnPropertyAttribute : Attribute
    {
        public DependOnPropertyAttribute(string propertyName) { PropertyName = propertyName; }
        public DependOnPropertyAttribute(Type dependType, string propertyName) { DependType = dependType; PropertyName = propertyName; }
        public Type DependType { get; }
        public string PropertyName { get; }
    }

    public class NotifyObject : INotifyPropertyChanged
    {
        private static readonly ConcurrentDictionary<Type, List<KeyValuePair<DependOnPropertyAttribute, string>>> DependMap =
            new ConcurrentDictionary<Type, List<KeyValuePair<DependOnPropertyAttribute, string>>>();
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly Dictionary<string, PropertyChangedEventHandler> handlers = new Dictionary<string, PropertyChangedEventHandler>();
        private readonly List<INotifyPropertyChanged> dependModels = new List<INotifyPropertyChanged>();
        private readonly object syncRoot = new object();
        private readonly List<string> pending = new List<string>();
        private int lockOwner, lockDepth;

        public event PropertyChangedEventHandler PropertyChanged;

        public T GetValue<T>([CallerMemberName] string propertyName = null)
        {
            lock (values) return values.TryGetValue(propertyName, out var v) && v is T t ? t : default(T);
        }

        public void SetValue<T>(string propertyName, T value) => SetValueInternal(propertyName, value);

        /// <summary>Sets the caller property (non-generic so that SetValue("Name", "text") sets Name).</summary>
        public void SetValue(object value, [CallerMemberName] string propertyName = null) => SetValueInternal(propertyName, value);

        private void SetValueInternal(string propertyName, object value)
        {
            lock (values)
            {
                if (values.TryGetValue(propertyName, out var old) && Equals(old, value)) return;
                values[propertyName] = value;
            }
            RaisePropertyChanged(propertyName);
        }

        public void AddPropertyChangedHandler(string propertyName, PropertyChangedEventHandler handler)
        {
            lock (handlers) handlers[propertyName] = (handlers.TryGetValue(propertyName, out var h) ? h : null) + handler;
        }

        public void RemovePropertyChangedHandler(string propertyName, PropertyChangedEventHandler handler)
        {
            lock (handlers) if (handlers.TryGetValue(propertyName, out var h)) handlers[propertyName] = h - handler;
        }

        /// <summary>Changes of model's properties re-raise the properties marked [DependOnProperty(type, name)].</summary>
        public void AddDependModel(INotifyPropertyChanged model)
        {
            if (model == null) return;
            lock (dependModels) { if (dependModels.Contains(model)) return; dependModels.Add(model); }
            model.PropertyChanged += DependModel_PropertyChanged;
        }

        private void DependModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            foreach (var p in GetDepends().Where(p => p.Key.DependType != null && p.Key.DependType.IsInstanceOfType(sender)
                && p.Key.PropertyName == e.PropertyName).ToList())
            {
                RaisePropertyChanged(p.Value);
            }
        }

        private List<KeyValuePair<DependOnPropertyAttribute, string>> GetDepends() =>
            DependMap.GetOrAdd(GetType(), t => t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .SelectMany(p => p.GetCustomAttributes<DependOnPropertyAttribute>(true)
                    .Select(a => new KeyValuePair<DependOnPropertyAttribute, string>(a, p.Name)))
                .ToList());

        /// <summary>Raises the change of propertyName and of the own properties depending on it, transitively.</summary>
        public void RaisePropertyChanged(string propertyName)
        {
            lock (pending)
            {
                if (lockDepth > 0 && lockOwner == Thread.CurrentThread.ManagedThreadId)
                {
                    if (!pending.Contains(propertyName)) pending.Add(propertyName);
                    return;
                }
            }
            RaiseWithDepends(propertyName, new HashSet<string>());
        }

        private void RaiseWithDepends(string propertyName, HashSet<string> raised)
        {
            if (!raised.Add(propertyName)) return;
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
            foreach (var p in GetDepends().Where(p => p.Key.DependType == null && p.Key.PropertyName == propertyName))
            {
                RaiseWithDepends(p.Value, raised);
            }
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler h;
            lock (handlers) handlers.TryGetValue(e.PropertyName ?? "", out h);
            PropertyChanged?.Invoke(this, e);
            h?.Invoke(this, e);
        }

        /// <summary>
        /// Takes this object's re-entrant lock; property changes raised by the holding thread are
        /// raised when the outermost lock is released.
        /// </summary>
        public IDisposable LazyLock()
        {
            Monitor.Enter(syncRoot);
            lock (pending) { lockOwner = Thread.CurrentThread.ManagedThreadId; lockDepth++; }
            return new Releaser(this);
        }

        private sealed class Releaser : IDisposable
        {
            private NotifyObject owner;
            public Releaser(NotifyObject owner) { this.owner = owner; }

            public void Dispose()
            {
                var o = Interlocked.Exchange(ref owner, null);
                if (o == null) return;
                List<string> names = null;
                lock (o.pending)
                {
                    if (--o.lockDepth == 0) { names = o.pending.ToList(); o.pending.Clear(); o.lockOwner = 0; }
                }
                Monitor.Exit(o.syncRoot);
                names?.ForEach(n => o.RaisePropertyChanged(n));
            }
        }
    }

    /// <summary>A change-notifying list.</summary>
    public class NotifyCollection<T> : System.Collections.ObjectModel.ObservableCollection<T>
    {
        public NotifyCollection() { }
        public NotifyCollection(IEnumerable<T> items) : base(items) { }
    }
}
