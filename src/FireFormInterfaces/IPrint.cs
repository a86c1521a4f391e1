using System.Collections.Generic;
using System.IO;

namespace FireFormInterfaces;

/// <summary>
/// A print layout that fills its template with forms and returns the PDF.
/// </summary>
public interface IPrint
{
    Stream PrintToPDF(List<object> forms, PrintParameters parameters);
}

/// <summary>
/// A print layout that fills its template with forms and sends the pages to the printer.
/// </summary>
public interface IPhysicalPrint
{
    void Print(List<object> forms, PrintParameters parameters);
}
