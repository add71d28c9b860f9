// Stand-in for the maker's library (Ragnarok): commands and tool strip items bound to them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Ragnarok.Forms.Input
{
    public interface ICommand
    {
        bool CanExecute(object parameter);
        void Execute(object parameter);
    }

    public class ExecutedRelayEventArgs : EventArgs
    {
        public ExecutedRelayEventArgs(object parameter)
        {
            Parameter = parameter;
        }

        public object Parameter { get; private set; }
    }

    /// <summary>CanExecute starts false; the handlers set it.</summary>
    public class CanExecuteRelayEventArgs : EventArgs
    {
        public CanExecuteRelayEventArgs(ICommand command, object parameter)
        {
            Command = command;
            Parameter = parameter;
        }

        public ICommand Command { get; private set; }
        public object Parameter { get; private set; }
        public bool CanExecute { get; set; }
    }

    /// <summary>A command whose handlers get the command as sender. Without canExecute it can always run.</summary>
    public class RelayCommand : ICommand
    {
        private readonly EventHandler<ExecutedRelayEventArgs> execute;
        private readonly EventHandler<CanExecuteRelayEventArgs> canExecute;

        public RelayCommand(EventHandler<ExecutedRelayEventArgs> execute, EventHandler<CanExecuteRelayEventArgs> canExecute = null)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            if (canExecute == null) return true;
            var e = new CanExecuteRelayEventArgs(this, parameter);
            canExecute(this, e);
            return e.CanExecute;
        }

        public void Execute(object parameter)
        {
            execute(this, new ExecutedRelayEventArgs(parameter));
        }
    }

    public static class CommandUtil
    {
        /// <summary>Executes the command when it can execute with the parameter.</summary>
        public static void ExecuteCommand(ICommand command, object parameter = null)
        {
            if (command != null && command.CanExecute(parameter)) command.Execute(parameter);
        }

        /// <summary>
        /// Binds each item (drop-down items too) whose Tag names a public static command of holder.
        /// Items with another Tag are left alone.
        /// </summary>
        public static void BindMenuCommand(Type holder, IEnumerable<ToolStripItem> items, object parameter = null)
        {
            foreach (var item in items)
            {
                var name = item.Tag as string;
                if (!string.IsNullOrEmpty(name))
                {
                    var field = holder.GetField(name, BindingFlags.Public | BindingFlags.Static);
                    var prop = holder.GetProperty(name, BindingFlags.Public | BindingFlags.Static);
                    var command = (field != null ? field.GetValue(null) : prop?.GetValue(null)) as ICommand;
                    if (command != null) CommandManager.AddCommandBinding(item, command, parameter);
                }
                var dropDown = item as ToolStripDropDownItem;
                if (dropDown != null) BindMenuCommand(holder, dropDown.DropDownItems.OfType<ToolStripItem>(), parameter);
            }
        }
    }

    public static class CommandManager
    {
        private sealed class Binding
        {
            public ToolStripItem Item;
            public ICommand Command;
            public object Parameter;
        }

        private static readonly List<Binding> bindings = new List<Binding>();

        /// <summary>A click on the item executes the command; the item is enabled while the command can execute.</summary>
        public static void AddCommandBinding(ToolStripItem item, ICommand command, object parameter = null)
        {
            var binding = new Binding { Item = item, Command = command, Parameter = parameter };
            lock (bindings) bindings.Add(binding);
            item.Click += (_, __) => CommandUtil.ExecuteCommand(command, parameter);
            item.Disposed += (_, __) => { lock (bindings) bindings.Remove(binding); };
            Update(binding);
        }

        /// <summary>Sets Enabled of every bound item from its command; call it on the UI thread.</summary>
        internal static void Refresh()
        {
            List<Binding> list;
            lock (bindings) list = bindings.ToList();
            list.ForEach(Update);
        }

        private static void Update(Binding binding)
        {
            bool enabled;
            try { enabled = binding.Command.CanExecute(binding.Parameter); }
            catch (Exception) { enabled = false; }
            binding.Item.Enabled = enabled;
        }
    }
}
