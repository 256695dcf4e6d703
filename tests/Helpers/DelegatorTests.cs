/*
 * Checks that a Delegator over a Context instance turns private generic methods, picked by type
 * arguments and name, into delegates bound to that instance. It also checks that each registered
 * delegate type keeps its own cache, and that an unregistered type or an absent method throws.
 */
using System;
using Sap.Talritec.Utilities.Helpers;
using Xunit;

namespace Sap.Talritec.Utilities.Tests.Helpers
{
    public class DelegatorTests
    {
        private class Context
        {
            public string Prefix { get; set; }

            /// <summary>
            /// With Prefix "&gt;", Describe&lt;string&gt;(2) yields "&gt;String2", since
            /// typeof(string).Name is "String".
            /// </summary>
            private string Describe<T>(int count) => Prefix + typeof(T).Name + count;
        }

        [Fact]
        public void RegisteredDelegateIsBuiltOnceForAPrivateGenericMethod()
        {
            var delegator = new Delegator<Context>(new Context { Prefix = ">" });
            delegator.Register<Func<int, string>>();
            // The key pairs the generic type arguments with the method name, selecting
            // Describe<string>.
            var key = (new[] { typeof(string) }, "Describe");

            var describe = delegator.Get<Func<int, string>>(key);

            Assert.Equal(">String2", describe(2));
            // A second Get must return the cached delegate itself.
            Assert.Same(describe, delegator.Get<Func<int, string>>(key));
        }

        [Fact]
        public void DelegateTypesOfOneNameKeepTheirOwnCaches()
        {
            var delegator = new Delegator<Context>(new Context { Prefix = ">" });
            delegator.Register<Func<int, object>>();
            delegator.Register<Func<int, string>>();
            var key = (new[] { typeof(string) }, "Describe");

            // The same key works under both registered delegate types.
            Assert.Equal(">String1", delegator.Get<Func<int, object>>(key)(1));
            Assert.Equal(">String2", delegator.Get<Func<int, string>>(key)(2));
        }

        [Fact]
        public void UnregisteredTypeOrMissingMethodThrows()
        {
            var delegator = new Delegator<Context>(new Context());

            // Calling Get before registering that delegate type throws a plain Exception.
            var unregistered = Assert.Throws<Exception>(() => delegator.Get<Func<int, string>>((new[] { typeof(int) }, "Describe")));
            Assert.Equal("Delegate type not registered for caching!", unregistered.Message);

            delegator.Register<Func<int, string>>();
            var missing = Assert.Throws<Exception>(() => delegator.Get<Func<int, string>>((new[] { typeof(int) }, "Missing")));
            Assert.Contains("Missing", missing.Message);
            // A missing method fails with an Exception that names it and wraps a
            // NullReferenceException.
            Assert.IsType<NullReferenceException>(missing.InnerException);
        }
    }
}
