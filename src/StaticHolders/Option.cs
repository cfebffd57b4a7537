/*
 * Keeps one MaybeBuilder in a static readonly field and hands it out through Option.maybe, so
 * every maybe expression shares that builder; it also adds two helpers that turn a predicate check
 * or a throwing call into option results.
 */
using System;
using Microsoft.FSharp.Core;
using StaticHolders;

namespace StaticHolders
{
    internal static class MaybeBuilderHolder
    {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::UtilFs.Option.MaybeBuilder Builder = new global::UtilFs.Option.MaybeBuilder();
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int Counter = 0;
    }
}

namespace UtilFs
{
    public static partial class Option
    {
        public static MaybeBuilder maybe => MaybeBuilderHolder.Builder;

        /// <summary>
        /// Map gives null for None, and null fails the type pattern, so None yields false; Some 3
        /// with a greater-than-2 predicate yields true.
        /// </summary>
        public static bool isSomeWith<T>(
            FSharpFunc<T, bool> predicate,
            FSharpOption<T> x) =>
                OptionModule.Map(predicate, x) is FSharpOption<bool> b && b.Value;

        public static FSharpOption<T> attempt<T>(FSharpFunc<Unit, T> f)
        {
            try
            {
                // The thunk gets null as its unit argument; any exception it throws is caught and
                // turned into null, which F# reads as None.
                return FSharpOption<T>.Some(f.Invoke(null));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
