/*
 * Parses a number that succeeds and one that fails, and falls back to 0.5 for the failed one. Then
 * it builds a time on 11 Aug 2021 and reads its week start and minute of week. It squares an array
 * and chains two halvings through the maybe builder.
 */
using System;
using Microsoft.FSharp.Core;
using UtilFs;
using Dt = UtilFs.DateTime;
using VOpt = UtilFs.ValueOption;

// Reads a few inputs with the library's parse functions and prints what its jobs return.
var count = General.tryParseInt.Invoke("42");
var price = General.tryParseFloat.Invoke("not a number");
Console.WriteLine($"tryParseInt \"42\": {count}");
Console.WriteLine($"tryParseFloat \"not a number\", or 0.5: {VOpt.getOrElse(0.5, price)}");

// Value is safe to read here because "20210811" matches the exact format; the result is the start
// of that Wednesday, which StartOfWeek takes back to Sunday 2021-08-08.
var day = Dt.tryParseDateTime("yyyyMMdd", "20210811").Value;
// 15:30 on a Wednesday gives 3 * 1440 + 930 = 5250 minutes from the start of the week.
Console.WriteLine($"20210811 starts its week on {Dt.StartOfWeek(day):yyyy-MM-dd}, minute of week at 15:30: {Dt.MinuteOfWeek(Dt.WithMinute(Dt.WithHour(day, 15), 30))}");

var squares = ROArray.map(FSharpFunc<int, int>.FromConverter(x => x * x), new ROArray<int>(new[] { 1, 2, 3 }));
for (var i = 0; i < squares.Length; i++)
{
    Console.WriteLine($"square {i}: {squares[i]}");
}

// Odd inputs give null, which is how FSharpOption represents None, so Bind stops there.
var half = FSharpFunc<int, FSharpOption<int>>.FromConverter(x => x % 2 == 0 ? Option.maybe.Return(x / 2) : null);
// Bind of 42 gives Some 21; Bind of 7 gives null, so the null-coalescing operator prints "None" in
// its place.
Console.WriteLine($"maybe: half of 42 is {Option.maybe.Bind(VOpt.toOption(count), half)}, half of 7 is {Option.maybe.Bind(FSharpOption<int>.Some(7), half) ?? (object)"None"}");
