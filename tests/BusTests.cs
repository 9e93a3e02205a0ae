using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Core.Messaging.UI;
using Xunit;

// The buses are static: tests that share an event must not run at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Core.Messaging.Tests
{
    internal static class Bus
    {
        public static readonly Type[] All = { typeof(MessageBus), typeof(GameplayMessageBus), typeof(UIMessageBus) };

        /// <summary>
        /// Subscribes a recorder to the named event, raises it, removes the recorder, then asserts
        /// that it arrived once with the expected arguments in order.
        /// </summary>
        public static void Expect(string eventName, Action raise, params object[] expected)
        {
            var calls = new List<object[]>();
            var busEvent = All.Select(type => type.GetEvent(eventName)).Single(found => found != null);
            var parameters = busEvent.EventHandlerType.GetMethod("Invoke").GetParameters()
                .Select(parameter => Expression.Parameter(parameter.ParameterType)).ToArray();
            var arguments = parameters.Select(parameter => Expression.Convert(parameter, typeof(object)));
            var record = Expression.Call(Expression.Constant(calls), "Add", null, Expression.NewArrayInit(typeof(object), arguments));
            var handler = Expression.Lambda(busEvent.EventHandlerType, record, parameters).Compile();
            busEvent.AddEventHandler(null, handler);
            raise();
            busEvent.RemoveEventHandler(null, handler);
            Assert.Equal(expected, Assert.Single(calls));
        }
    }

    public class BusRuleTests
    {
        [Fact]
        public void RaisingWithNobodySubscribedDoesNothing()
        {
            foreach (var method in Bus.All.SelectMany(type => type.GetMethods(BindingFlags.Public | BindingFlags.Static)))
            {
                if (method.Name.StartsWith("Invoke"))
                {
                    var arguments = method.GetParameters().Select(parameter =>
                        parameter.ParameterType.IsValueType ? Activator.CreateInstance(parameter.ParameterType) : null);
                    method.Invoke(null, arguments.ToArray());
                }
            }
            // The pause toggle above flipped the flag once; flip it back.
            MessageBus.InvokeToggleGamePause();
        }

        [Fact]
        public void RemovedHandlerReceivesNothingMore()
        {
            var levels = new List<int>();
            Action<int> onLevelUp = levels.Add;
            GameplayMessageBus.LevelUp += onLevelUp;
            GameplayMessageBus.InvokeLevelUp(2);
            GameplayMessageBus.LevelUp -= onLevelUp;
            GameplayMessageBus.InvokeLevelUp(3);
            Assert.Equal(new[] { 2 }, levels);
        }
    }
}
