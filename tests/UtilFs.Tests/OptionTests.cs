/*
 * Checks the Option helpers, using null as None as FSharpOption does.
 */
using System;
using Microsoft.FSharp.Core;
using Xunit;
using Option = UtilFs.Option;

namespace UtilFs.Tests
{
    public class OptionTests
    {
        /// <summary>
        /// This predicate accepts only values greater than zero.
        /// </summary>
        private static readonly FSharpFunc<int, bool> isPositive = FSharpFunc<int, bool>.FromConverter(x => x > 0);

        [Fact]
        public void IsSomeWithIsTrueOnlyForSomeThatPasses()
        {
            Assert.True(Option.isSomeWith(isPositive, FSharpOption<int>.Some(3)));
            Assert.False(Option.isSomeWith(isPositive, FSharpOption<int>.Some(-3)));
            // None is false whatever the predicate would say.
            Assert.False(Option.isSomeWith(isPositive, null));
        }

        [Fact]
        public void AttemptGivesSomeForAValueAndNoneForAThrow()
        {
            Assert.Equal(FSharpOption<int>.Some(5), Option.attempt(FSharpFunc<Unit, int>.FromConverter(_ => 5)));
            // The thrown exception is caught and becomes None rather than reaching the test.
            Assert.Null(Option.attempt(FSharpFunc<Unit, int>.FromConverter(_ => throw new InvalidOperationException())));
        }

        [Fact]
        public void MaybeBindsSomeIntoReturnAndStopsAtNone()
        {
            var called = false;
            // The called flag shows whether Bind ran the function at all.
            var f = FSharpFunc<int, FSharpOption<int>>.FromConverter(x => { called = true; return Option.maybe.Return(x + 1); });
            Assert.Equal(FSharpOption<int>.Some(3), Option.maybe.Bind(FSharpOption<int>.Some(2), f));
            called = false;
            // Binding None must short-circuit, so the result is None and f is never invoked.
            Assert.Null(Option.maybe.Bind(null, f));
            Assert.False(called);
        }
    }
}
