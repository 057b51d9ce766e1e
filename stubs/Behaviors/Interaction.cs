// Stand-in for the XAML behaviours library: the attached trigger collection, an event trigger that runs
// its actions when the named event of its element is raised, and the sound action.
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;

namespace TalroRo.Microsoft.Xaml.Behaviors
{
    public static class Interaction
    {
        // Registered under another name so that XAML adds its triggers through GetTriggers.
        public static readonly DependencyProperty TriggersProperty =
            DependencyProperty.RegisterAttached("ShadowTriggers", typeof(TriggerCollection), typeof(Interaction));

        public static TriggerCollection GetTriggers(DependencyObject element)
        {
            var triggers = (TriggerCollection)element.GetValue(TriggersProperty);
            if (triggers == null)
                element.SetValue(TriggersProperty, triggers = new TriggerCollection(element));
            return triggers;
        }
    }

    public class TriggerCollection : Collection<TriggerBase>
    {
        private readonly DependencyObject _owner;
        internal TriggerCollection(DependencyObject owner) { _owner = owner; }

        protected override void InsertItem(int index, TriggerBase item)
        {
            base.InsertItem(index, item);
            item.Attach(_owner);
        }
    }

    [ContentProperty("Actions")]
    public abstract class TriggerBase
    {
        public Collection<TriggerAction> Actions { get; } = new Collection<TriggerAction>();
        protected internal abstract void Attach(DependencyObject element);

        protected void InvokeActions(object parameter)
        {
            foreach (var action in Actions)
                action.Invoke(parameter);
        }
    }

    public class EventTrigger : TriggerBase
    {
        public string EventName { get; set; }

        protected internal override void Attach(DependencyObject element)
        {
            EventInfo info = element.GetType().GetEvent(EventName)
                ?? throw new ArgumentException("No event '" + EventName + "' on " + element.GetType().Name);
            info.AddEventHandler(element, Delegate.CreateDelegate(info.EventHandlerType, this, nameof(OnEvent)));
        }

        private void OnEvent(object sender, EventArgs e) => InvokeActions(e);
    }

    public abstract class TriggerAction
    {
        protected internal abstract void Invoke(object parameter);
    }
}

namespace TalroRo.Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction : TriggerAction
    {
        public Uri Source { get; set; }

        protected internal override void Invoke(object parameter)
        {
            if (Source == null)
                return;
            var player = new MediaPlayer();
            player.Open(Source);
            player.Play();
        }
    }
}
