// Stand-in for the Fakes runtime's shim registry. Every method it detours, and every method of a
// type that a behaviour is attached to, is patched through Lib.Harmony with a prefix that calls
// the delegate registered for the instance (or for all instances), else asks the type's
// behaviour whether to run the method's own code. Closing the shims context unpatches them all.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using HarmonyLib;

namespace Microsoft.QualityTools.Testing.Fakes.Shims
{
    public static class ShimRuntime
    {
        private const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        private static readonly object Gate = new object();
        private static readonly Dictionary<MethodBase, List<KeyValuePair<object, Func<object, object[], object>>>> Detours = new Dictionary<MethodBase, List<KeyValuePair<object, Func<object, object[], object>>>>();
        private static readonly Dictionary<Type, IShimBehavior> Behaviors = new Dictionary<Type, IShimBehavior>();
        private static readonly HashSet<MethodBase> Patched = new HashSet<MethodBase>();
        private static Harmony _harmony;

        internal static void Open()
        {
            lock (Gate)
            {
                if (_harmony != null) throw new InvalidOperationException("A ShimsContext is already open.");
                // Unlike the Fakes runtime, which needs its profiler attached to the test run,
                // this needs no profiler. Each context gets a Harmony instance with an id of its
                // own, so closing it unpatches only the methods this context patched.
                _harmony = new Harmony("Microsoft.QualityTools.Testing.Fakes." + Guid.NewGuid().ToString("N"));
            }
        }

        internal static void Close()
        {
            lock (Gate)
            {
                _harmony?.UnpatchAll(_harmony.Id);
                _harmony = null;
                Detours.Clear();
                Behaviors.Clear();
                Patched.Clear();
            }
        }

        public static void SetShimPublicInstance(Delegate shim, Type type, object instance, string name, Type returnType, Type[] parameterTypes)
        {
            var method = Find(type, name, returnType, parameterTypes, BindingFlags.Public | BindingFlags.Instance, "public instance");
            // A constructor's or instance method's delegate takes the instance first.
            SetDetour(method, instance, shim == null ? null : (Func<object, object[], object>)((self, args) => Invoke(shim, new[] { self }.Concat(args).ToArray())));
        }

        public static void SetShimNonPublicStatic(Delegate shim, Type type, string name, Type returnType, Type[] parameterTypes)
        {
            var method = Find(type, name, returnType, parameterTypes, BindingFlags.NonPublic | BindingFlags.Static, "non-public static");
            SetDetour(method, null, shim == null ? null : (Func<object, object[], object>)((self, args) => Invoke(shim, args)));
        }

        /// <summary>Routes the interface's members on the shim's instance to the target.</summary>
        public static void Bind<TInstance, TShim, TInterface>(TShim shim, TInterface target) where TShim : ShimBase<TInstance>
        {
            var map = typeof(TInstance).GetInterfaceMap(typeof(TInterface));
            for (var i = 0; i < map.InterfaceMethods.Length; i++)
            {
                var interfaceMethod = map.InterfaceMethods[i];
                SetDetour(map.TargetMethods[i], shim.Instance, (self, args) => Invoke(interfaceMethod, target, args));
            }
        }

        internal static void AttachBehavior(Type type, IShimBehavior behavior)
        {
            lock (Gate)
            {
                RequireContext();
                Behaviors[type] = behavior;
                foreach (var method in type.GetMethods(Declared).Where(m => !m.IsAbstract).Cast<MethodBase>().Concat(type.GetConstructors(Declared)))
                {
                    Patch(method);
                }
            }
        }

        private static MethodBase Find(Type type, string name, Type returnType, Type[] parameterTypes, BindingFlags flags, string kind)
        {
            MethodBase method = name == ".ctor"
                ? (MethodBase)type.GetConstructor(flags, null, parameterTypes, null)
                : type.GetMethod(name, flags, null, parameterTypes, null) ?? Lambda(type, name, parameterTypes);
            if (method == null || (method is MethodInfo info && info.ReturnType != returnType))
            {
                throw new MissingMethodException(string.Format("{0} has no {1} method {2}({3}) returning {4} to detour.",
                    type.FullName, kind, name, string.Join(", ", parameterTypes.Select(t => t.Name)), returnType.Name));
            }
            return method;
        }

        /// <summary>
        /// Finds a lambda that a shim names as an older compiler emitted it, &lt;M&gt;b__N on the type
        /// itself, where today's compiler emits &lt;M&gt;b__K_N, an instance method of the nested &lt;&gt;c class.
        /// </summary>
        private static MethodInfo Lambda(Type type, string name, Type[] parameterTypes)
        {
            var lambda = Regex.Match(name, @"^(<[^>]+>b__)(\d+)$");
            var closure = type.GetNestedType("<>c", BindingFlags.NonPublic);
            if (!lambda.Success || closure == null) return null;
            var emitted = new Regex("^" + Regex.Escape(lambda.Groups[1].Value) + @"\d+_" + lambda.Groups[2].Value + "$");
            return closure.GetMethods(Declared).FirstOrDefault(m => !m.IsStatic && emitted.IsMatch(m.Name)
                && m.GetParameters().Select(p => p.ParameterType).SequenceEqual(parameterTypes));
        }

        private static void SetDetour(MethodBase method, object instance, Func<object, object[], object> detour)
        {
            lock (Gate)
            {
                RequireContext();
                if (!Detours.TryGetValue(method, out var list))
                {
                    Detours[method] = list = new List<KeyValuePair<object, Func<object, object[], object>>>();
                }
                list.RemoveAll(entry => ReferenceEquals(entry.Key, instance));
                if (detour != null)
                {
                    list.Add(new KeyValuePair<object, Func<object, object[], object>>(instance, detour));
                    Patch(method);
                }
            }
        }

        private static void RequireContext()
        {
            if (_harmony == null) throw new InvalidOperationException("Shims can be set only inside ShimsContext.Create().");
        }

        private static void Patch(MethodBase method)
        {
            if (Patched.Add(method))
            {
                var returnsValue = method is MethodInfo info && info.ReturnType != typeof(void);
                _harmony.Patch(method, prefix: new HarmonyMethod(typeof(ShimRuntime).GetMethod(returnsValue ? nameof(Prefix) : nameof(VoidPrefix), BindingFlags.NonPublic | BindingFlags.Static)));
            }
        }

        private static bool Prefix(MethodBase __originalMethod, object __instance, object[] __args, ref object __result)
        {
            var detour = DetourFor(__originalMethod, __instance);
            if (detour != null)
            {
                __result = detour(__instance, __args);
                return false;
            }
            return RunOriginal(__originalMethod);
        }

        private static bool VoidPrefix(MethodBase __originalMethod, object __instance, object[] __args)
        {
            var detour = DetourFor(__originalMethod, __instance);
            if (detour != null)
            {
                detour(__instance, __args);
                return false;
            }
            return RunOriginal(__originalMethod);
        }

        private static Func<object, object[], object> DetourFor(MethodBase method, object instance)
        {
            lock (Gate)
            {
                if (!Detours.TryGetValue(method, out var list)) return null;
                // A detour for this very instance wins over one for all instances.
                var match = list.FirstOrDefault(entry => entry.Key != null && ReferenceEquals(entry.Key, instance));
                return match.Value ?? list.FirstOrDefault(entry => entry.Key == null).Value;
            }
        }

        private static bool RunOriginal(MethodBase method)
        {
            IShimBehavior behavior;
            lock (Gate)
            {
                if (!Behaviors.TryGetValue(method.DeclaringType, out behavior)) return true;
            }
            return behavior.RunOriginal(method);
        }

        private static object Invoke(Delegate shim, object[] args)
        {
            return Unwrapped(() => shim.DynamicInvoke(args));
        }

        private static object Invoke(MethodInfo method, object target, object[] args)
        {
            return Unwrapped(() => method.Invoke(target, args));
        }

        /// <summary>Runs a reflected call, throwing what the called code threw rather than its wrapper.</summary>
        private static object Unwrapped(Func<object> call)
        {
            try
            {
                return call();
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
