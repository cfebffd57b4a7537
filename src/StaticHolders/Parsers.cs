/*
 * Wraps each supported type's parse rule in a class with one shared Instance. ParseFunc then turns
 * any such parser into an F# string-to-ValueOption function. Every rule except Guid forwards to
 * the matching tryParse function in UtilFs.General, so it fails the same way as that function. The
 * typed ParseFunc subclasses fix both the parser class and the result type together. This means a
 * function can only be built from the parser of its own type.
 */
using System;
using Microsoft.FSharp.Core;
using static UtilFs.General;

namespace StaticHolders
{
    /// <summary>
    /// A shared parser of one type; each type's rule is written once, in its Parse.
    /// </summary>
    internal abstract class Parsers<T>
    {
        /// <summary>
        /// Gives ValueNone rather than throwing when the string cannot be read as a T.
        /// </summary>
        internal abstract FSharpValueOption<T> Parse(string str);
    }

    /// <summary>
    /// Adapts a shared parser to an F# function that parses through it.
    /// </summary>
    internal class ParseFunc<T>(Parsers<T> parsers) : FSharpFunc<string, FSharpValueOption<T>>
    {
        /// <summary>
        /// The captured parser is called on every Invoke and no result is cached, so the function
        /// gives exactly what Parse gives.
        /// </summary>
        public override FSharpValueOption<T> Invoke(string str) => parsers.Parse(str);
    }

    internal sealed class IntParsers : Parsers<int>
    {
        /// <summary>
        /// One instance is created when the class is first used and then shared; the parser holds
        /// no state, so sharing it is harmless.
        /// </summary>
        internal static readonly IntParsers Instance = new IntParsers();
        internal override FSharpValueOption<int> Parse(string str) => tryParseInt.Invoke(str);
    }

    internal sealed class LongParsers : Parsers<long>
    {
        internal static readonly LongParsers Instance = new LongParsers();
        internal override FSharpValueOption<long> Parse(string str) => tryParseInt64.Invoke(str);
    }

    internal sealed class UIntParsers : Parsers<uint>
    {
        internal static readonly UIntParsers Instance = new UIntParsers();
        internal override FSharpValueOption<uint> Parse(string str) => tryParseUInt.Invoke(str);
    }

    internal sealed class FloatParsers : Parsers<double>
    {
        internal static readonly FloatParsers Instance = new FloatParsers();
        internal override FSharpValueOption<double> Parse(string str) => tryParseFloat.Invoke(str);
    }

    internal sealed class BoolParsers : Parsers<bool>
    {
        internal static readonly BoolParsers Instance = new BoolParsers();
        internal override FSharpValueOption<bool> Parse(string str) => tryParseBool.Invoke(str);
    }

    internal sealed class GuidParsers : Parsers<Guid>
    {
        internal static readonly GuidParsers Instance = new GuidParsers();
        /// <summary>
        /// Guid.TryParse reports failure through its return value, so any unreadable string becomes
        /// ValueNone and never an exception.
        /// </summary>
        internal override FSharpValueOption<Guid> Parse(string str) =>
            Guid.TryParse(str, out var res) ? FSharpValueOption<Guid>.NewValueSome(res) : FSharpValueOption<Guid>.ValueNone;
    }

    /// <summary>
    /// The constructor accepts only IntParsers, so an int function cannot be built from a parser of
    /// some other type.
    /// </summary>
    internal sealed class IntParseFunc(IntParsers parsers) : ParseFunc<int>(parsers);

    internal sealed class LongParseFunc(LongParsers parsers) : ParseFunc<long>(parsers);

    internal sealed class UIntParseFunc(UIntParsers parsers) : ParseFunc<uint>(parsers);

    internal sealed class FloatParseFunc(FloatParsers parsers) : ParseFunc<double>(parsers);

    internal sealed class BoolParseFunc(BoolParsers parsers) : ParseFunc<bool>(parsers);

    internal sealed class GuidParseFunc(GuidParsers parsers) : ParseFunc<Guid>(parsers);
}
