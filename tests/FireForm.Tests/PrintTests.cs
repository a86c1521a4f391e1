/*
 * Checks the PDF output of the W-2 2025 layouts by reading it back with PdfPig and searching page
 * text. Records builds complete W-2s that differ only in last name, so each record's place is
 * found by that name, and Half splits a page at mid-height to tell the upper slot from the lower
 * in two-per-page layouts. The tests cover page counts per FORMS_PER_PAGE, slot order,
 * same-recipient pages, DefaultData routed by slot suffix, refusal of a list with no W-2, the
 * draft stamp and blank backs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FireFormData.Forms2025;
using FireFormInterfaces;
using LanviLor;
using LanviLor.Forms2025;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using Xunit;

namespace FireForm.Tests;

public class PrintTests
{
    /// <summary>
    /// Each name gets its own W2Records.Complete copy, so changing one record never touches
    /// another.
    /// </summary>
    internal static List<object> Records(params string[] lastNames) =>
        lastNames.Select(name =>
        {
            W_2 w2 = W2Records.Complete();
            w2.Employees_last_name_ = name;
            return (object)w2;
        }).ToList();

    internal static Page[] Pages(Stream pdf)
    {
        using var document = PdfDocument.Open(pdf);
        return document.GetPages().ToArray();
    }

    /// <summary>
    /// The text in the upper or lower half of a page, where a two-per-page layout puts its slots.
    /// </summary>
    private static string Half(Page page, bool upper) =>
        string.Concat(page.Letters.Where(l => l.BoundingBox.Bottom > page.Height / 2 == upper).Select(l => l.Value));

    [Theory]
    [InlineData(typeof(PrintW2_Copy1_2025_FrVwing))]
    [InlineData(typeof(Print_5218_W2_2025_Backer))]
    [InlineData(typeof(Print_5204_LW2D1_2025_Backer_FrVwing))]
    [InlineData(typeof(Print_5202_2025_Output))]
    [InlineData(typeof(Print_5202_W2_2025_Backer))]
    [InlineData(typeof(Print_5203_LW2C_W2_2025_Backer_FrVwng))]
    [InlineData(typeof(Print_5204_2025_Output))]
    [InlineData(typeof(Print_5205_W2_2025_Backer))]
    public void EachLayoutPrintsTheRecordsToPdf(Type layout)
    {
        var print = (IPrint)Activator.CreateInstance(layout);
        // FORMS_PER_PAGE is read as a public static field; 2 means two slots per page and 0 means
        // a layout that prints no values.
        int perPage = (int)layout.GetField("FORMS_PER_PAGE").GetValue(null);

        Page[] pages = Pages(print.PrintToPDF(Records("ALPHA", "BRAVO"), new PrintParameters()));

        // Two records fit on one page of a two-slot layout and take one page each otherwise; every
        // page is US Letter, 612 by 792 points.
        Assert.Equal(perPage == 2 ? 1 : 2, pages.Length);
        Assert.All(pages, page => Assert.Equal((612, 792), (page.Width, page.Height)));
        string text = string.Concat(pages.Select(p => p.Text));
        // A layout with FORMS_PER_PAGE 0 must give pages with no text at all, so the value checks
        // below are skipped for it.
        if (perPage == 0)
        {
            Assert.Equal("", text);
            return;
        }
        // These come from formatted lines: "JOHN Q" joins first name and initial, the address line
        // joins city, state and ZIP, and 50000m prints with two decimals.
        foreach (var value in new[] { "ALPHA", "BRAVO", "ACME WIDGETS INC", "10-1234567", "50000.00", "SPRINGFIELD, IL 62702", "JOHN Q" })
            Assert.Contains(value, text);
        Assert.Contains("ALPHA", pages[0].Text);
    }

    [Fact]
    public void RecordsArePagedBySlot()
    {
        // Three records on a two-slot layout fill upper then lower, so the third lands in the
        // upper half of page 2 and the lower half stays empty.
        Page[] twoPerPage = Pages(new Print_5204_2025_Output().PrintToPDF(Records("ALPHA", "BRAVO", "CHARLIE"), new PrintParameters()));
        Assert.Equal(2, twoPerPage.Length);
        Assert.Contains("ALPHA", Half(twoPerPage[0], upper: true));
        Assert.Contains("BRAVO", Half(twoPerPage[0], upper: false));
        Assert.Contains("CHARLIE", Half(twoPerPage[1], upper: true));
        Assert.Equal("", Half(twoPerPage[1], upper: false));

        // This layout has one slot per page, so three records give three pages.
        Assert.Equal(3, Pages(new Print_5203_LW2C_W2_2025_Backer_FrVwng().PrintToPDF(Records("ALPHA", "BRAVO", "CHARLIE"), new PrintParameters())).Length);
    }

    [Fact]
    public void SameRecipientPerPageFillsEverySlotWithOneRecord()
    {
        var parameters = new PrintParameters { FormKind = PrintParameters.FormKindEnum.SameRecipientPerPage };

        // With SameRecipientPerPage each record fills every slot of its own page, so two records
        // make two pages instead of one.
        Page[] pages = Pages(new Print_5202_2025_Output().PrintToPDF(Records("ALPHA", "BRAVO"), parameters));

        Assert.Equal(2, pages.Length);
        Assert.Contains("ALPHA", Half(pages[0], upper: true));
        Assert.Contains("ALPHA", Half(pages[0], upper: false));
        Assert.DoesNotContain("BRAVO", pages[0].Text);
        Assert.Contains("BRAVO", Half(pages[1], upper: false));
    }

    [Fact]
    public void DefaultDataReachesTheSlotItsNameEndsIn()
    {
        var parameters = new PrintParameters();
        // The "#2" suffix routes the value to the second slot only; record field names end in "#",
        // as W_2Tests checks.
        parameters.DefaultData.Add(new FieldDataString { Name = "Control_number_#2", Value = "LOWERSLOT" });

        Page[] pages = Pages(new Print_5204_2025_Output().PrintToPDF(Records("ALPHA", "BRAVO", "CHARLIE"), parameters));

        Assert.DoesNotContain("LOWERSLOT", Half(pages[0], upper: true));
        Assert.Contains("LOWERSLOT", Half(pages[0], upper: false));
        // Page 2 holds only the third record in slot 1, so the slot-2 value is absent there.
        Assert.DoesNotContain("LOWERSLOT", pages[1].Text);

        parameters.FormKind = PrintParameters.FormKindEnum.SameRecipientPerPage;
        foreach (var layout in new IPrint[] { new Print_5204_2025_Output(), new Print_5202_2025_Output() })
        {
            Page page = Pages(layout.PrintToPDF(Records("ALPHA"), parameters))[0];
            Assert.Contains("LOWERSLOT", Half(page, upper: false));
            // Two parts after Split mean the value appears exactly once, in the lower slot, even
            // when one record fills both slots.
            Assert.Equal(2, page.Text.Split("LOWERSLOT").Length);
        }
    }

    [Fact]
    public void AListWithNoW2IsRefused()
    {
        // A list holding no W_2 ends in an exception with exactly this message.
        var error = Assert.Throws<Exception>(() => new Print_5202_2025_Output().PrintToPDF(new List<object> { "not a W-2" }, new PrintParameters()));
        Assert.Equal("No printable forms found", error.Message);
    }

    [Fact]
    public void DraftStampsEveryPageAndDoubleSidedAddsBlankBacks()
    {
        Page[] draft = Pages(new PrintW2_Copy1_2025_FrVwing().PrintToPDF(Records("ALPHA", "BRAVO"), new PrintParameters { IsDraft = true }));
        // Every page carries the DRAFT text, not just the first; without IsDraft the word is
        // absent.
        Assert.All(draft, page => Assert.Contains("DRAFT", page.Text));
        Assert.DoesNotContain("DRAFT", Pages(new PrintW2_Copy1_2025_FrVwing().PrintToPDF(Records("ALPHA"), new PrintParameters()))[0].Text);

        var doubleSided = new PrintParameters { PrintType = PrintParameters.PrintTypeEnum.DoubleSided };
        Page[] pages = Pages(new PrintW2_Copy1_2025_FrVwing().PrintToPDF(Records("ALPHA", "BRAVO"), doubleSided));
        // Double-sided adds a blank page after each filled one, so two records give text, blank,
        // text, blank, with BRAVO on the third page.
        Assert.Equal(new[] { true, false, true, false }, pages.Select(p => p.Text.Length > 0));
        Assert.Contains("BRAVO", pages[2].Text);
    }
}
