/*
 * Delegator builds delegates to generic non-public instance methods of a context object through
 * reflection and caches them per delegate type and per generic arguments plus method name. A
 * delegate type has to be registered with Register before Get will serve it. WpfHelper runs an
 * action once on the calling thread's dispatcher after a delay.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace Sap.Talritec.Utilities.Helpers
{
    public class Delegator<T> where T : class
    {
        #region Members

        /// <summary>
        /// The outer key is the delegate type D; the inner key is the generic type arguments with
        /// the method name, and the value is the bound delegate.
        /// </summary>
        private readonly Dictionary<Type, Dictionary<(Type[], string), object>> delegatesCaches;

        private readonly T context;

        #endregion

        #region constructor

        public Delegator(T context)
        {
            // Delegate types are matched through TypeEqualityComparer, which compares full names,
            // type arguments included.
            this.delegatesCaches = new Dictionary<Type, Dictionary<(Type[], string), object>>(new TypeEqualityComparer());
            this.context = context;
        }

        #endregion

        #region public method

        public void Register<D>()
        {
            // Registering the same delegate type again keeps its existing cache.
            if (!this.delegatesCaches.ContainsKey(typeof(D)))
            {
                this.delegatesCaches.Add(typeof(D), new Dictionary<(Type[], string), object>());
            }
        }


        public D Get<D>((Type[] invokationGenerics, string methodName) key) where D : class
        {
            D instance = null;
            if (this.delegatesCaches.TryGetValue(typeof(D), out var dict))
            {
                if (dict.TryGetValue(key, out var del))
                {
                    instance = del as D;
                }
                else
                {
                    // A cache miss creates the delegate once and stores it, so later calls with
                    // the same key return the cached delegate.
                    Delegate created = this.CreateDelegate<D>(key.invokationGenerics, key.methodName);
                    dict.Add(key, created);
                    instance = created as D;
                }
            }
            else
            {
                throw new Exception("Delegate type not registered for caching!");
            }

            return instance;
        }

        private Delegate CreateDelegate<D>(Type[] invokationGenerics, string methodName)
        {
            try
            {
                // Only non-public instance methods of T are searched; MakeGenericMethod closes the
                // found method over invokationGenerics.
                var method = typeof(T).GetMethod(methodName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.MakeGenericMethod(invokationGenerics);
                // A method that is not found becomes a NullReferenceException, which the catch
                // below wraps together with any binding failure in an exception naming the method
                // and type arguments.
                return Delegate.CreateDelegate(typeof(D), this.context, method ?? throw new NullReferenceException());
            }
            catch (Exception e)
            {
                throw new Exception($"Could not create a delegate for generic method {methodName} declared in {typeof(T)} having generic type parametes " +
                    $"{string.Join("; ", invokationGenerics?.ToList().Select(a => a.Name) ?? Enumerable.Empty<string>())}", e);
            }
        }
        #endregion
    }

    internal class TypeEqualityComparer : IEqualityComparer<Type>
    {
        public bool Equals(Type x, Type y)
        {
            if (x == null || y == null)
            {
                // couldn't think of acase, but just in case
                return false;
            }

            // Types count as equal when their full names match case-sensitively, so distinct Type
            // objects with the same full name share one cache entry.
            return string.Compare(x.FullName, y.FullName,false) == 0;
        }

        public int GetHashCode(Type obj)
        {
            return obj.FullName.GetHashCode();
        }
    }

    public static class WpfHelper
    {

        public static void ExecuteUIWorkWithTimer(Action action, int milliseconds = 100)
        {
            var timer = new DispatcherTimer();

            // The timer belongs to the dispatcher of the calling thread, so action runs on that
            // thread once it processes the tick.
            timer.Interval = TimeSpan.FromMilliseconds(milliseconds);
            timer.Tick += (s, e) =>
            {
                // Executes thread only once, delay the execution using a timer
                timer.Stop();
                // Dropping the reference after stopping leaves the timer and its closure free to
                // be collected.
                timer = null;
                action();
            };
            timer.Start();
        }
    }
}
