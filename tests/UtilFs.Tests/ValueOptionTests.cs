/*
 * Checks the ValueOption helpers with one ValueSome 4 and one ValueNone.
 */
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Xunit;
using VOpt = UtilFs.ValueOption;

namespace UtilFs.Tests
{
    public class ValueOptionTests
    {
        private static readonly FSharpValueOption<int> some = FSharpValueOption<int>.NewValueSome(4);
        private static readonly FSharpValueOption<int> none = FSharpValueOption<int>.ValueNone;

        [Fact]
        public void ToOptionGetOrElseAndOrElse()
        {
            Assert.Equal(FSharpOption<int>.Some(4), VOpt.toOption(some));
            Assert.Null(VOpt.toOption(none));
            Assert.Equal(4, VOpt.getOrElse(9, some));
            Assert.Equal(9, VOpt.getOrElse(9, none));
            // When a value is present, orElse keeps it and ignores the fallback.
            Assert.Equal(some, VOpt.orElse(FSharpValueOption<int>.NewValueSome(9), some));
            Assert.Equal(9, VOpt.orElse(FSharpValueOption<int>.NewValueSome(9), none).Value);
        }

        [Fact]
        public void LazyFallbacksRunOnlyForValueNone()
        {
            // The counter records every run of either fallback, so it shows exactly when they are
            // evaluated.
            var runs = 0;
            var d = FSharpFunc<Unit, int>.FromConverter(_ => { runs++; return 9; });
            var b = FSharpFunc<Unit, FSharpValueOption<int>>.FromConverter(_ => { runs++; return FSharpValueOption<int>.NewValueSome(9); });
            Assert.Equal(4, VOpt.getOrElseLazy(d, some));
            Assert.Equal(some, VOpt.orElseLazy(b, some));
            // Both calls had a value, so neither fallback ran.
            Assert.Equal(0, runs);
            Assert.Equal(9, VOpt.getOrElseLazy(d, none));
            Assert.Equal(9, VOpt.orElseLazy(b, none).Value);
            // Each ValueNone call ran its fallback exactly once, giving 2.
            Assert.Equal(2, runs);
        }

        [Fact]
        public void BindRefAndIfIsSome()
        {
            var half = FSharpFunc<int, FSharpOption<int>>.FromConverter(x => FSharpOption<int>.Some(x / 2));
            // bindRef passes the value into a function that returns a reference option; 4 / 2
            // gives Some 2.
            Assert.Equal(FSharpOption<int>.Some(2), VOpt.bindRef(half, some));
            Assert.Null(VOpt.bindRef(half, none));
            var seen = new List<int>();
            // The action returns null as its Unit result; only the side effect on seen matters.
            var add = FSharpFunc<int, Unit>.FromConverter(x => { seen.Add(x); return null; });
            VOpt.ifIsSome(add, some);
            VOpt.ifIsSome(add, none);
            // Only the ValueSome call reached the action, so seen holds just 4.
            Assert.Equal(new[] { 4 }, seen);
        }
    }
}
