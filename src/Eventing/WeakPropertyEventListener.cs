using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows;

namespace Sap.Talritec.Utilities.Eventing
{
    /// <summary>
    /// This class builds a custom delegate solution on top of the WeakEventManager. Since an INotifyPropertyChanged from a model passing
    /// messages to a subscriber living within a window's context won't typically have the same scope (i.e. it will outlive the window's
    /// context which can result in leaking), we have to use weak events so that the subscriber can properly be garbage collected once
    /// the window closes.It does not require that the developer creates a custom WeakEventManager which would typically entail lots of
    /// code for IWeakEventListener implementation, bookkeeping, type-safety and all the other boiler plate code needed.
    /// </summary>
    public class WeakPropertyEventListener<TPropertyOwner> : IWeakEventListener where TPropertyOwner : INotifyPropertyChanged
    {
        /// <summary>
        /// Maps each subscribed property name to its handler; a later subscription to the same name
        /// replaces the earlier handler.
        /// </summary>
        private readonly Dictionary<string, Action<TPropertyOwner>> propertyNameToHandlerRegistry;
        /// <summary>
        /// Only a weak reference is held, so this listener never keeps the owner alive.
        /// </summary>
        private readonly WeakReference propertyOwnerReference;

        public WeakPropertyEventListener(TPropertyOwner propertyOwner)
        {
            if (propertyOwner == null)
            {
                throw new ArgumentNullException(@"propertyOwner");
            }

            propertyOwnerReference = new WeakReference(propertyOwner);
            propertyNameToHandlerRegistry = new Dictionary<string, Action<TPropertyOwner>>();
        }

        /// <summary>
        /// Subscribes to a given property for change events
        /// </summary>
        /// <param name="expression">The property for which to subscribe</param>
        /// <param name="handler">The action that's called when the value of the property changes</param>
        public void Subscribe(Expression<Func<TPropertyOwner, object>> expression, Action<TPropertyOwner> handler)
        {
            Subscribe(GetPropertyName(expression), handler);
        }

        /// <summary>
        /// Subscribes to a given property name for change events
        /// </summary>
        /// <param name="propertyName">The name of the property for which to subscribe</param>
        /// <param name="handler">The action that's called when the value of the property changes</param>
        public void Subscribe(string propertyName, Action<TPropertyOwner> handler)
        {
            // Once the owner has been collected, subscribing silently does nothing.
            var propertyOwner = GetPropertyOwner();
            if (propertyOwner != null)
            {
                propertyNameToHandlerRegistry[propertyName] = handler;
                // The manager holds this listener weakly, so the caller must keep a reference to
                // it for the handlers to keep firing.
                PropertyChangedEventManager.AddListener(propertyOwner, this, propertyName);
            }
        }

        /// <summary>
        /// Unsubscribes from the above.
        /// </summary>
        /// <param name="expression">The property for which to cancel subscription</param>
        public void Unsubscribe(Expression<Func<TPropertyOwner, object>> expression)
        {
            var propertyOwner = GetPropertyOwner();
            if (propertyOwner != null)
            {
                var propertyName = GetPropertyName(expression);
                // Unsubscribing from a name that was never subscribed is a no-op.
                if (propertyNameToHandlerRegistry.ContainsKey(propertyName))
                {
                    propertyNameToHandlerRegistry.Remove(propertyName);
                    PropertyChangedEventManager.RemoveListener(propertyOwner, this, propertyName);
                }
            }
        }

        /// <summary>
        /// Returns default when the owner has been collected, which lets callers test for null.
        /// </summary>
        private TPropertyOwner GetPropertyOwner()
        {
            try
            {
                return (TPropertyOwner)propertyOwnerReference.Target;
            }
            catch
            {
                return default(TPropertyOwner);
            }
        }

        #region IWeakEventListener Members

        /// <summary>
        /// Returning true marks the event as handled; events for names with no handler and events
        /// from other managers return false.
        /// </summary>
        bool IWeakEventListener.ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            if (managerType == typeof(PropertyChangedEventManager))
            {
                var propertyName = ((PropertyChangedEventArgs)e).PropertyName;
                var propertyOwner = (TPropertyOwner)sender;

                // A null or empty name means "all properties changed", and no handler is
                // registered under it, so it is ignored.
                if (!string.IsNullOrEmpty(propertyName))
                {
                    if (propertyNameToHandlerRegistry.TryGetValue(propertyName, out var action))
                    {
                        action(propertyOwner);
                        return true;
                    }
                }
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Value-type properties reach the object-typed lambda wrapped in a Convert node, which is
        /// why the UnaryExpression operand is unwrapped first. Returns null for fields, method
        /// calls or nested expressions.
        /// </summary>
        public static string GetPropertyName(Expression<Func<TPropertyOwner, object>> expression)
        {
            MemberExpression memberExpression;
            if (expression.Body is UnaryExpression)
            {
                memberExpression = (expression.Body as UnaryExpression).Operand as MemberExpression;
            }
            else
            {
                memberExpression = expression.Body as MemberExpression;
            }

            if (memberExpression != null)
            {
                return (memberExpression.Member as PropertyInfo)?.Name;
            }

            return null;
        }
    }
}
