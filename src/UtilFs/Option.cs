using Microsoft.FSharp.Core;

namespace UtilFs
{
    public static partial class Option
    {
        /// <summary>
        /// The builder of option computations: a bind of None stops the computation with None.
        /// </summary>
        public sealed class MaybeBuilder
        {
            public FSharpOption<U> Bind<T, U>(FSharpOption<T> m, FSharpFunc<T, FSharpOption<U>> f) =>
                OptionModule.Bind(f, m);

            public FSharpOption<T> Return<T>(T x) => FSharpOption<T>.Some(x);

            public FSharpOption<T> ReturnFrom<T>(FSharpOption<T> m) => m;

            public FSharpOption<T> Zero<T>() => null;
        }
    }
}
