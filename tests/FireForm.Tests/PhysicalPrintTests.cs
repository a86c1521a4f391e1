/*
 * Runs the IPhysicalPrint side of the layouts through an lp command from the stubs folder, which
 * lands each print job in the folder named by PRINTER_SPOOL. The constructor puts that folder
 * first on PATH and points PRINTER_SPOOL at a fresh path, and Dispose removes it. The spooled PDFs
 * are then read back with PdfPig and checked for their text and its position.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using FireFormInterfaces;
using LanviLor.Forms2025;
using UglyToad.PdfPig.Content;
using Xunit;

namespace FireForm.Tests;

/// <summary>
/// Prints through the lp stand-in in stubs/, which copies each file into PRINTER_SPOOL.
/// </summary>
public class PhysicalPrintTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance per test, so each test gets its own random spool path under the
    /// temp folder.
    /// </summary>
    private readonly string _spool = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    public PhysicalPrintTests()
    {
        // The folder is five levels up from the test binary; the prefix check keeps repeated
        // constructions from adding it to PATH again.
        string stubs = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../stubs"));
        if (!Environment.GetEnvironmentVariable("PATH").StartsWith(stubs))
            Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
        Environment.SetEnvironmentVariable("PRINTER_SPOOL", _spool);
    }

    public void Dispose()
    {
        if (Directory.Exists(_spool))
            Directory.Delete(_spool, true);
    }

    /// <summary>
    /// Spooled files are read in name order and their pages flattened into one array.
    /// </summary>
    private Page[] Spooled() =>
        Directory.GetFiles(_spool).Order().SelectMany(file => PrintTests.Pages(File.OpenRead(file))).ToArray();

    [Fact]
    public void PrintSpoolsOnePdfPerPageWithTheValues()
    {
        new PrintW2_Copy1_2025_FrVwing().Print(PrintTests.Records("ALPHA", "BRAVO"), new PrintParameters());

        // Two records give two spooled files, one per page, and the second carries the second
        // record's values.
        Assert.Equal(2, Directory.GetFiles(_spool).Length);
        Page[] pages = Spooled();
        Assert.Contains("ALPHA", pages[0].Text);
        Assert.Contains("BRAVO", pages[1].Text);
        Assert.Contains("ACME WIDGETS INC", pages[1].Text);
    }

    [Fact]
    public void PrePrintedOffsetMovesThePrintedText()
    {
        new Print_5203_LW2C_W2_2025_Backer_FrVwng().Print(PrintTests.Records("ALPHA"), new PrintParameters());
        Word plain = Spooled()[0].GetWords().First(w => w.Text == "ALPHA");
        // Emptying the spool before the second run keeps Spooled()[0] on the moved page.
        Directory.Delete(_spool, true);

        new Print_5203_LW2C_W2_2025_Backer_FrVwng().Print(PrintTests.Records("ALPHA"), new PrintParameters { PrePrintedOffset = new PointF(10, 20) });
        Word moved = Spooled()[0].GetWords().First(w => w.Text == "ALPHA");

        // PdfPig measures y upward from the bottom, so a +20 (down) offset lowers Bottom by 20;
        // both are compared to 2 decimals.
        Assert.Equal(plain.BoundingBox.Left + 10, moved.BoundingBox.Left, 2);
        Assert.Equal(plain.BoundingBox.Bottom - 20, moved.BoundingBox.Bottom, 2);
    }

    [Fact]
    public void AFailingLpEndsInAnException()
    {
        // A plain file at the spool path leaves lp nowhere to put the job, which the test expects
        // to end in Render's nonzero-exit exception.
        File.WriteAllText(_spool, "a file where the spool folder should be");

        var error = Assert.Throws<Exception>(() => new Print_5204_2025_Output().Print(PrintTests.Records("ALPHA"), new PrintParameters()));

        Assert.StartsWith("lp failed: ", error.Message);
        // Dispose only deletes a directory, so the file put there by this test is removed here.
        File.Delete(_spool);
    }
}
