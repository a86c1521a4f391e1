/*
 * Reads a JSON array of W-2 records, runs each record's Validate and reports its findings, then
 * hands only the records with no findings to every W-2 2025 layout found by reflection. The
 * options after the two positional arguments fill one PrintParameters that all layouts share. Each
 * layout writes a PDF named by its PrintAttribute into the output folder and, with --print, also
 * sends the same records to the printer. Exit code 2 means too few arguments, 1 means no record
 * passed, and 0 means the loop over layouts finished.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using FireFormData.Forms2025;
using FireFormInterfaces;

namespace PrintW2;

/// <summary>
/// Plays the part of the program that loads the print layouts: it validates W-2 records from a JSON
/// file and prints the valid ones with every W-2 2025 layout of the library.
/// </summary>
public static class Program
{
    private const string Usage =
        "usage: PrintW2 <records.json> <out-folder> [--print] [--draft] [--double-sided] [--same-recipient] [--offset X,Y] [--size-offset W,H]";

    public static int Main(string[] args)
    {
        // The two positional arguments are the records file and the output folder; everything
        // after them is an option, in any order.
        if (args.Length < 2)
        {
            Console.Error.WriteLine(Usage);
            return 2;
        }
        // Flags are found with Contains, so their order does not matter; the value of --offset or
        // --size-offset is the item right after its name.
        var options = args.Skip(2).ToList();
        var parameters = new PrintParameters
        {
            IsDraft = options.Contains("--draft"),
            PrintType = options.Contains("--double-sided") ? PrintParameters.PrintTypeEnum.DoubleSided : PrintParameters.PrintTypeEnum.SingleSided,
            FormKind = options.Contains("--same-recipient") ? PrintParameters.FormKindEnum.SameRecipientPerPage : PrintParameters.FormKindEnum.DifferentRecipientPerPage
        };
        // Both pairs are in points: --offset 10,20 moves the content 10 right and 20 down; without
        // the option the PointF stays (0,0).
        if (Pair(options, "--offset") is float[] offset)
            parameters.PrePrintedOffset = new PointF(offset[0], offset[1]);
        if (Pair(options, "--size-offset") is float[] sizeOffset)
            parameters.PrePrintedSizeOffset = new SizeF(sizeOffset[0], sizeOffset[1]);

        // Default System.Text.Json options are used, so the JSON property names must match the W_2
        // member names exactly, case included.
        var records = JsonSerializer.Deserialize<List<W_2>>(File.ReadAllText(args[0]));
        var valid = new List<object>();
        for (int i = 0; i < records.Count; i++)
        {
            // Each failing field is reported with the record's 1-based position, and a record with
            // any result is left out of printing.
            var results = records[i].Validate();
            foreach (var result in results)
                Console.WriteLine($"record {i + 1}: {result.Field}: {result.Message}");
            if (results.Count == 0)
            {
                Console.WriteLine($"record {i + 1}: OK");
                valid.Add(records[i]);
            }
        }
        if (valid.Count == 0)
        {
            Console.Error.WriteLine("No valid record to print.");
            return 1;
        }

        // The folder is created only once at least one record is valid; an existing folder is
        // reused.
        Directory.CreateDirectory(args[1]);
        // Layouts come sorted by file name, so the list of written paths is in the same order on
        // every run.
        foreach (var layout in W2Layouts())
        {
            var print = (IPrint)Activator.CreateInstance(layout);
            string path = Path.Combine(args[1], layout.GetCustomAttribute<PrintAttribute>().FileName);
            // Both streams are disposed before the next layout starts, and File.Create overwrites
            // an earlier file of the same name.
            using (Stream pdf = print.PrintToPDF(valid, parameters))
            using (FileStream file = File.Create(path))
            {
                pdf.CopyTo(file);
            }
            Console.WriteLine(path);
            // The printer gets the same valid records and parameters as the PDF, right after that
            // layout's file is written.
            if (options.Contains("--print"))
                ((IPhysicalPrint)print).Print(valid, parameters);
        }
        return 0;
    }

    /// <summary>
    /// The library's print layouts for the W-2 of 2025, found by their attributes.
    /// </summary>
    private static IEnumerable<Type> W2Layouts() =>
        typeof(IPrint).Assembly.GetTypes()
            .Where(t => typeof(IPrint).IsAssignableFrom(t)
                     && t.GetCustomAttribute<FormTypeAttribute>()?.FormType == "W-2"
                     && t.GetCustomAttribute<FormYearAttribute>()?.FormYear == 2025)
            .OrderBy(t => t.GetCustomAttribute<PrintAttribute>().FileName);

    /// <summary>
    /// The "A,B" value that follows an option, in points; null when the option is not given.
    /// </summary>
    private static float[] Pair(List<string> options, string name)
    {
        // The value is the next list item: "--offset 10,20" gives [10, 20], parsed with the
        // invariant culture so the decimal point is always ".".
        int at = options.IndexOf(name);
        if (at < 0)
            return null;
        return options[at + 1].Split(',').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
    }
}
