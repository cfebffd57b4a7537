/*
 * Checks that the General parsers read good text and give ValueNone on bad text. It also checks
 * that the ParserHolder parsers give the same results as the plain ones.
 */
using System;
using Microsoft.FSharp.Core;
using StaticHolders;
using Xunit;
using static UtilFs.General;

namespace UtilFs.Tests
{
    public class ParserTests
    {
        /// <summary>
        /// Asserts success before reading Value, and passes the input as the message so a failing
        /// case names its string.
        /// </summary>
        private static T Some<T>(FSharpFunc<string, FSharpValueOption<T>> parse, string str)
        {
            var res = parse.Invoke(str);
            Assert.True(res.IsSome, str);
            return res.Value;
        }

        [Fact]
        public void GeneralParsesGoodInputAndGivesValueNoneOnBad()
        {
            Assert.Equal(-12, Some(tryParseInt, "-12"));
            Assert.Equal(-12, Some(tryParseInt32, "-12"));
            // 5000000000 is above the int range, so this shows the 64-bit parser really is wider.
            Assert.Equal(5000000000L, Some(tryParseInt64, "5000000000"));
            // 4000000000 fits in uint but not in int.
            Assert.Equal(4000000000u, Some(tryParseUInt, "4000000000"));
            Assert.Equal(1.5, Some(tryParseFloat, "1.5"));
            Assert.True(Some(tryParseBool, "True"));
            Assert.True(tryParseInt.Invoke("x").IsNone);
            Assert.True(tryParseInt64.Invoke("x").IsNone);
            // A negative number has no uint form, so it gives ValueNone.
            Assert.True(tryParseUInt.Invoke("-1").IsNone);
            Assert.True(tryParseFloat.Invoke("x").IsNone);
            Assert.True(tryParseBool.Invoke("x").IsNone);
        }

        [Fact]
        public void WrappedParsersGiveWhatPlainParsersGive()
        {
            // One readable and one unreadable input cover both the ValueSome and the ValueNone
            // outcomes.
            foreach (var str in new[] { "42", "x" })
            {
                Assert.Equal(ParserHolder.PlainIntParser.Invoke(str), ParserHolder.WrappedIntParser.Invoke(str));
                Assert.Equal(ParserHolder.Int64Parser.Invoke(str), ParserHolder.WrappedLongParser.Invoke(str));
                Assert.Equal(ParserHolder.UIntParser.Invoke(str), ParserHolder.WrappedUIntParser.Invoke(str));
                Assert.Equal(ParserHolder.FloatParser.Invoke(str), ParserHolder.WrappedFloatParser.Invoke(str));
            }
            Assert.Equal(ParserHolder.BoolParser.Invoke("false"), ParserHolder.WrappedBoolParser.Invoke("false"));
            Assert.True(ParserHolder.WrappedBoolParser.Invoke("x").IsNone);
            var guid = Guid.NewGuid();
            // A fresh Guid written out by ToString must parse back to the same value.
            Assert.Equal(guid, Some(ParserHolder.WrappedGuidParser, guid.ToString()));
            Assert.True(ParserHolder.WrappedGuidParser.Invoke("x").IsNone);
        }
    }
}
