using System;

namespace FireFormInterfaces;

/// <summary>
/// The form type that a record or a print layout is for, such as "W-2".
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class FormTypeAttribute : Attribute
{
    public FormTypeAttribute(string formType) => FormType = formType;

    public string FormType { get; }
}

/// <summary>
/// The tax year that a record or a print layout is for.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class FormYearAttribute : Attribute
{
    public FormYearAttribute(int formYear) => FormYear = formYear;

    public int FormYear { get; }
}

/// <summary>
/// The file name that a print layout's output is saved under.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class PrintAttribute : Attribute
{
    public PrintAttribute(string fileName) => FileName = fileName;

    public string FileName { get; }
}

/// <summary>
/// Marks a class as a form record.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class DataObjectAttribute : Attribute
{
}

/// <summary>
/// Names the class that stores a form record.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class DataOperationClassAttribute : Attribute
{
    public DataOperationClassAttribute(Type operationClass)
    {
    }
}
