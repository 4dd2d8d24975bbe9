// Part of the stand-in for the CAD host (the host itself cannot be had here). The add-in's interop
// types keep their event delegates to themselves, as embedded interop types do, so the host cannot
// implement them by name in C#. Like the host's COM objects, each HostObject takes calls by name:
// methods go to a plain target object, and event subscriptions are kept per event name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace SldWorksHost
{
    public class HostObject : RealProxy, IRemotingTypeInfo
    {
        private readonly object target;
        private readonly Type[] types;
        private readonly Dictionary<string, Delegate> events = new Dictionary<string, Delegate>();

        /// <summary>An object that can be cast to each of the given interop types.</summary>
        public HostObject(object target, params Type[] types) : base(types[0])
        {
            this.target = target;
            this.types = types;
        }

        public string TypeName { get; set; }

        public bool CanCastTo(Type fromType, object o)
        {
            return types.Any(fromType.IsAssignableFrom);
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            object result = null;
            if (call.MethodName.StartsWith("add_"))
                events[call.MethodName.Substring(4)] = Delegate.Combine(Handlers(call.MethodName.Substring(4)), (Delegate)call.Args[0]);
            else if (call.MethodName.StartsWith("remove_"))
                events[call.MethodName.Substring(7)] = Delegate.Remove(Handlers(call.MethodName.Substring(7)), (Delegate)call.Args[0]);
            else
                result = target.GetType().GetMethod(call.MethodName, (Type[])call.MethodSignature).Invoke(target, call.Args);
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }

        private Delegate Handlers(string eventName)
        {
            Delegate handlers;
            events.TryGetValue(eventName, out handlers);
            return handlers;
        }

        public void Raise(string eventName, params object[] args)
        {
            var handlers = Handlers(eventName);
            if (handlers != null)
                handlers.DynamicInvoke(args);
        }

        /// <summary>How many handlers are subscribed to this object's events.</summary>
        public int Subscribers
        {
            get { return events.Values.Sum(d => d == null ? 0 : d.GetInvocationList().Length); }
        }
    }
}
