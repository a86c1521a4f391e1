using System.Collections.Generic;
using System.Drawing;
using LanviLor;

namespace FireFormInterfaces;

public class PrintParameters
{
    public enum FormKindEnum
    {
        DifferentRecipientPerPage,
        SameRecipientPerPage
    }

    public enum PrintTypeEnum
    {
        SingleSided,
        DoubleSided
    }

    public FormKindEnum FormKind { get; set; }
    public PrintTypeEnum PrintType { get; set; }
    public bool IsDraft { get; set; }

    /// <summary>
    /// Fields added to every page. A name that ends in a slot number goes to that slot only.
    /// </summary>
    public List<FieldData> DefaultData { get; } = new List<FieldData>();

    /// <summary>
    /// Moves the printed content on the sheet, in points (1/72 inch): +X right, +Y down.
    /// </summary>
    public PointF PrePrintedOffset { get; set; }

    /// <summary>
    /// Draws the printed content this much wider and taller, in points.
    /// </summary>
    public SizeF PrePrintedSizeOffset { get; set; }
}
