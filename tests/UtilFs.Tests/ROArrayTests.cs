/*
 * Checks that ROArray.map keeps order and rejects an uninitialized array.
 */
using System;
using Microsoft.FSharp.Core;
using Xunit;

namespace UtilFs.Tests
{
    public class ROArrayTests
    {
        private static readonly FSharpFunc<int, string> show = FSharpFunc<int, string>.FromConverter(x => "n" + x);

        [Fact]
        public void MapAppliesFToEachItemInOrder()
        {
            // The input is deliberately left unsorted, so the check proves that order is kept
            // rather than sorted.
            var mapped = ROArray.map(show, new ROArray<int>(new[] { 3, 1, 2 }));
            Assert.Equal(3, mapped.Length);
            Assert.Equal(new[] { "n3", "n1", "n2" }, new[] { mapped[0], mapped[1], mapped[2] });
        }

        [Fact]
        public void MapOfDefaultThrows()
        {
            // A default ROArray wraps no array, and map throws instead of giving an empty result.
            Assert.Throws<ArgumentNullException>(() => ROArray.map(show, default(ROArray<int>)));
        }
    }
}
