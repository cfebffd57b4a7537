using System;
using System.Globalization;
using Microsoft.FSharp.Core;

namespace UtilFs
{
    /// <summary>
    /// Parse functions built once as F# functions: each gives ValueSome of the value read under
    /// invariant culture, or ValueNone where the string holds none.
    /// </summary>
    public static class General
    {
        private static FSharpFunc<string, FSharpValueOption<T>> tryParse<T>() where T : IParsable<T> =>
            FSharpFunc<string, FSharpValueOption<T>>.FromConverter(str =>
                T.TryParse(str, CultureInfo.InvariantCulture, out var res)
                    ? FSharpValueOption<T>.NewValueSome(res)
                    : FSharpValueOption<T>.ValueNone);

        public static readonly FSharpFunc<string, FSharpValueOption<int>> tryParseInt32 = tryParse<int>();

        /// <summary>
        /// The same function as tryParseInt32.
        /// </summary>
        public static readonly FSharpFunc<string, FSharpValueOption<int>> tryParseInt = tryParseInt32;

        public static readonly FSharpFunc<string, FSharpValueOption<long>> tryParseInt64 = tryParse<long>();

        public static readonly FSharpFunc<string, FSharpValueOption<uint>> tryParseUInt = tryParse<uint>();

        public static readonly FSharpFunc<string, FSharpValueOption<double>> tryParseFloat = tryParse<double>();

        public static readonly FSharpFunc<string, FSharpValueOption<bool>> tryParseBool = tryParse<bool>();
    }
}
