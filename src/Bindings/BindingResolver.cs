/*
 * Reads the value at a property path on any object by applying a one-time WPF Binding to a
 * dependency property and reading what the binding produced. The work runs synchronously on the
 * application's dispatcher, so callers on other threads get the result directly. Every instance
 * shares the static BindingTarget, which is created lazily there. A path that does not resolve is
 * only logged as a warning, not thrown.
 */
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using Sap.Talritec.Common.Utilities.Extensions;
using Sap.Talritec.Common.Utilities.Logger;

namespace Sap.Talritec.Utilities.Bindings
{
    public class BindingResolver : DependencyObject
    {
        private static readonly ILogger Log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// One shared target for all instances; it is created and only touched on the dispatcher
        /// thread, which owns it and keeps calls serialized.
        /// </summary>
        private static BindingResolver BindingTarget;

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(object),
                typeof(BindingResolver), new PropertyMetadata());

        public BindingResolver(Application application = null)
        {
            // With no application given, the current WPF application is used; its dispatcher runs
            // the binding.
            if (application == null)
            {
                application = Application.Current;
            }

            this.application = application;
        }

        private readonly Application application;

        public object GetValue(object source, string bindingPath)
        {
            source.ThrowIfNull();
            bindingPath.ThrowIfNullOrWhiteSpace(nameof(bindingPath));

            var binding = new Binding(bindingPath) { Mode = BindingMode.OneTime, Source = source };

            // Invoke blocks until the delegate has run, so source has been reassigned by the time
            // it is returned.
            application.Dispatcher.Invoke(() =>
            {
                BindingTarget = BindingTarget ?? new BindingResolver(application);
                // Setting a new binding replaces the previous one on the same target property, so
                // each call reads only its own path.
                var bindingExpressionBase = BindingOperations.SetBinding(BindingTarget, ValueProperty, binding);

                if (bindingExpressionBase.Status == BindingStatus.PathError)
                {
                    Log.Warn($"Property: {bindingPath} does not exists for {source.GetType()}.");
                }

                // source is reused to carry the result out of the lambda; the method returns the
                // bound value, not the input object.
                source = BindingTarget.GetValue(ValueProperty);
            });

            return source;
        }
    }
}
