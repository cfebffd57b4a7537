/*
 * Builds each string parser once, as static readonly FSharpFunc fields set when ParserHolder is
 * first initialized, so callers reuse one function object per field instead of creating one per
 * call. Every parser maps a string to an FSharpValueOption of its target type. The Wrapped fields
 * wrap a shared Instance in a ParseFunc class; the others come from the tryParse members brought
 * in by the using static of UtilFs.General.
 */
using System;
using Microsoft.FSharp.Core;
using static UtilFs.General;

namespace StaticHolders
{
    internal static class ParserHolder
    {
        /// <summary>
        /// DebuggerBrowsable Never hides each of these fields from debugger variable windows and
        /// has no effect on parsing.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly FSharpFunc<string, FSharpValueOption<int>> WrappedIntParser = new IntParseFunc(IntParsers.Instance);
        /// <summary>
        /// PlainIntParser and IntParser are both built from tryParseInt, while WrappedIntParser
        /// wraps IntParsers.Instance instead.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly FSharpFunc<string, FSharpValueOption<int>> PlainIntParser = tryParseInt;
        /// <summary>
        /// Static field initializers run in textual order, so each parsers Instance is read at this
        /// point of type initialization and then held by its ParseFunc wrapper.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly FSharpFunc<string, FSharpValueOption<long>> WrappedLongParser = new LongParseFunc(LongParsers.Instance);
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly FSharpFunc<string, FSharpValueOption<uint>> WrappedUIntParser = new UIntParseFunc(UIntParsers.Instance);
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly FSharpFunc<string, FSharpValueOption<double>> WrappedFloatParser = new FloatParseFunc(FloatParsers.Instance);
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly FSharpFunc<string, FSharpValueOption<bool>> WrappedBoolParser = new BoolParseFunc(BoolParsers.Instance);
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly FSharpFunc<string, FSharpValueOption<Guid>> WrappedGuidParser = new GuidParseFunc(GuidParsers.Instance);
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly FSharpFunc<string, FSharpValueOption<int>> IntParser = tryParseInt;
        /// <summary>
        /// Int32Parser and Int64Parser come from the width-named members, beside IntParser, which
        /// comes from tryParseInt.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly FSharpFunc<string, FSharpValueOption<int>> Int32Parser = tryParseInt32;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly FSharpFunc<string, FSharpValueOption<long>> Int64Parser = tryParseInt64;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly FSharpFunc<string, FSharpValueOption<uint>> UIntParser = tryParseUInt;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly FSharpFunc<string, FSharpValueOption<double>> FloatParser = tryParseFloat;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly FSharpFunc<string, FSharpValueOption<bool>> BoolParser = tryParseBool;
        /// <summary>
        /// ParseCount is the only field here that is not readonly, so any code in the assembly can
        /// change it; it starts at 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int ParseCount = 0;
    }
}
