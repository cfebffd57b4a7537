/*
 * Reads an FSharpValueOption, converts it to the reference FSharpOption, or falls back to a
 * default. Each helper takes the value option last, after the default or function, and tests
 * IsSome before reading Value, so Value is never read from None; in the Option results null stands
 * for None.
 */
using Microsoft.FSharp.Core;

namespace UtilFs
{
    public static class ValueOption
    {
        public static FSharpOption<T> toOption<T>(
            FSharpValueOption<T> vopt) =>
                vopt switch
                {
                    var vopt_ when vopt_.IsSome =>
                        FSharpOption<T>.Some(vopt_.Value),
                    _ => null
                };

        /// <summary>
        /// getOrElse(0, Some 5) gives 5 and getOrElse(0, None) gives 0.
        /// </summary>
        public static T getOrElse<T>(
            T d,
            FSharpValueOption<T> vopt) =>
                vopt switch
                {
                    var vopt_ when vopt_.IsSome => vopt_.Value,
                    _ => d
                };

        /// <summary>
        /// The thunk d runs only for None, with null as its unit argument.
        /// </summary>
        public static T getOrElseLazy<T>(
            FSharpFunc<Unit, T> d,
            FSharpValueOption<T> vopt) =>
                vopt switch
                {
                    var vopt_ when vopt_.IsSome => vopt_.Value,
                    _ => d.Invoke(null)
                };

        /// <summary>
        /// The later argument wins: orElse(Some 1, Some 2) gives Some 2, and orElse(Some 1, None)
        /// gives Some 1.
        /// </summary>
        public static FSharpValueOption<T> orElse<T>(
            FSharpValueOption<T> b,
            FSharpValueOption<T> c) =>
                c switch
                {
                    var _ when c.IsSome => c,
                    _ => b
                };

        public static FSharpValueOption<T> orElseLazy<T>(
            FSharpFunc<Unit, FSharpValueOption<T>> b,
            FSharpValueOption<T> c) =>
                c switch
                {
                    var _ when c.IsSome => c,
                    _ => b.Invoke(null)
                };

        /// <summary>
        /// Some passes its value to f and returns f's result unchanged; None gives null without
        /// calling f.
        /// </summary>
        public static FSharpOption<Tz> bindRef<Ta, Tz>(
            FSharpFunc<Ta, FSharpOption<Tz>> f,
            FSharpValueOption<Ta> vopt) =>
                vopt switch
                {
                    var vopt_ when vopt_.IsSome =>
                        f.Invoke(vopt_.Value),
                    _ => null
                };

        public static void ifIsSome<T>(
            FSharpFunc<T, Unit> action,
            FSharpValueOption<T> vopt)
        {
            switch (vopt)
            {
                case var vopt_ when vopt_.IsSome:
                    action.Invoke(vopt_.Value);
                    break;
                default:
                    break;
            }
        }
    }
}
