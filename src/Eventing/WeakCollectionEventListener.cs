namespace Sap.Talritec.Utilities.Eventing
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Windows;

    using Sap.Talritec.Common.Utilities.Extensions;

    /// <summary>
    /// The weak collection event listener.
    /// </summary>
    /// <typeparam name="TSource">
    /// The event publisher type.
    /// </typeparam>
    public class WeakCollectionEventListener<TSource> : IWeakEventListener
        where TSource : INotifyCollectionChanged
    {
        /// <summary>
        /// The event source.
        /// </summary>
        private readonly WeakReference eventSourceRef;

        /// <summary>
        /// The event handler registry.
        /// </summary>
        private readonly Dictionary<object, Action<object, NotifyCollectionChangedEventArgs>> 
            eventHandlerRegistry = new Dictionary<object, Action<object, NotifyCollectionChangedEventArgs>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="WeakCollectionEventListener{TSource}"/> class.
        /// </summary>
        /// <param name="eventSource">
        /// The event source.
        /// </param>
        public WeakCollectionEventListener(TSource eventSource)
        {
            eventSource.ThrowIfNull("publisher");

            this.eventSourceRef = new WeakReference(eventSource);
        }

        /// <summary>
        /// The register.
        /// </summary>
        /// <param name="owner">
        /// The owner.
        /// </param>
        /// <param name="handler">
        /// The handler.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool Subscribe(object owner, Action<object, NotifyCollectionChangedEventArgs> handler)
        {
            owner.ThrowIfNull("owner");
            handler.ThrowIfNull("handler");

            var eventSource = this.GetEventSource();

            // Each owner may hold one handler. A second Subscribe for the same owner returns false
            // and keeps the first handler. The source having been collected also returns false.
            if (eventSource != null
                && !this.eventHandlerRegistry.ContainsKey(owner))
            {
                // Register with the event manager only once, for the first handler
                if (this.eventHandlerRegistry.Count == 0)
                {
                    // A single manager listener serves all handlers, and it is added on the first
                    // and removed on the last. The listener is the only strong link, and the
                    // source itself is held weakly.
                    CollectionChangedEventManager.AddListener(eventSource, this);
                }

                this.eventHandlerRegistry[owner] = handler;

                return true;
            }

            return false;
        }

        /// <summary>
        /// The unregister.
        /// </summary>
        /// <param name="owner">
        /// The owner.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool Unsubscribe(object owner)
        {
            // Once the source has been collected, nothing can be unsubscribed. The registry, with
            // the strong references to its handlers, is then kept.
            var eventSource = this.GetEventSource();

            if (eventSource != null && this.eventHandlerRegistry.ContainsKey(owner))
            {
                this.RemoveHandler(owner, eventSource);

                return true;
            }

            return false;
        }

        /// <summary>
        /// The unregister all.
        /// </summary>
        public void UnregisterAll()
        {
            var eventSource = this.GetEventSource();

            if (eventSource != null)
            {
                // The keys are copied because RemoveHandler changes the dictionary during
                // iteration.
                foreach (var owner in this.eventHandlerRegistry.Keys.ToArray())
                {
                    this.RemoveHandler(owner, eventSource);
                }
            }
        }

        /// <summary>
        /// The remove handler.
        /// </summary>
        /// <param name="owner">
        /// The owner.
        /// </param>
        /// <param name="eventSource">
        /// The event Source.
        /// </param>
        private void RemoveHandler(object owner, TSource eventSource)
        {
            this.eventHandlerRegistry.Remove(owner);
            if (eventHandlerRegistry.Count == 0)
            {
                CollectionChangedEventManager.RemoveListener(eventSource, this);
            }
        }

        /// <summary>
        /// Gets the event source.
        /// </summary>
        /// <returns>
        /// The <see cref="TSource"/>.
        /// </returns>
        private TSource GetEventSource()
        {
            try
            {
                // A collected source gives null from Target, and the cast yields default. The
                // catch also returns default when the target is not a TSource.
                return (TSource)this.eventSourceRef.Target;
            }
            catch
            {
                return default(TSource);
            }
        }

        /// <summary>
        /// The receive weak event.
        /// </summary>
        /// <param name="managerType">
        /// The manager type.
        /// </param>
        /// <param name="sender">
        /// The sender object.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        /// <returns>
        /// True or false depending of success.
        /// </returns>
        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            if (managerType == typeof(CollectionChangedEventManager))
            {
                var args = e as NotifyCollectionChangedEventArgs;
                if (args != null)
                {
                    var typedSender = (TSource)sender;
                    // The handler list is copied so a handler can subscribe or unsubscribe while
                    // the event is being raised.
                    foreach (var action in this.eventHandlerRegistry.Values.ToArray())
                    {
                        action(typedSender, args);
                    }

                    // Returning true tells the weak event manager the event was handled by this
                    // listener.
                    return true;
                }
            }

            return false;
        }
    }
}
