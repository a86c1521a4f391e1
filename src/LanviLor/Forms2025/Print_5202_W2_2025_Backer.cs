/*
 * Fills an embedded W-2 template PDF with data from W-2 records, then either returns the result as
 * an in-memory PDF or sends it to a printer. Both public entry points filter the incoming objects
 * down to IW_2, turn each W_2 into a FieldData list, group those lists into pages with
 * FillFormsData, and apply each page in turn to a Generate built on the template stream. The
 * per-page count here is 0, which sends FillFormsData down its zero case. PrintToPDF and Print
 * differ only in how the finished document leaves the class.
 */
using FireFormData.Forms2025;
using FireFormInterfaces;
using FireFormInterfaces.Forms2025;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;

namespace LanviLor.Forms2025
{
    [FormType("W-2")]
    [FormYear(2025)]
    [Print("5202-W2-2025-Backer.pdf")]
    public class Print_5202_W2_2025_Backer : IPrint, IPhysicalPrint
   {
      /// <summary>
      /// Manifest resource name of the template; it must be embedded in this same assembly, because
      /// both entry points look it up through GetExecutingAssembly.
      /// </summary>
      public const string RESOURCE_NAME = "92f9b1b2-7e22-4c44-a73e-86b2a0880b14";
      /// <summary>
      /// Slot count passed to FillFormsData; at 0 the same-recipient branch yields empty page lists
      /// and the other branch gives every form a page of its own.
      /// </summary>
      public const int FORMS_PER_PAGE = 0;

      /// <summary>
      /// Keeps only objects whose runtime type implements IW_2, in input order; anything else is
      /// dropped silently, so input with no W-2 data gives an empty list, which the callers turn
      /// into an exception.
      /// </summary>
      public List<IW_2> ExtractOperableItems(List<object> objects)
      {
         Type intType = typeof(IW_2);
         return objects.Where(q => intType.IsAssignableFrom(q.GetType()))
                       .Select(q => (IW_2)q).ToList();
      }

      /// <summary>
      /// Returns the filled document as a MemoryStream read back from a temporary file; the caller
      /// owns and must dispose the stream.
      /// </summary>
      public Stream PrintToPDF(List<object> forms,
                               PrintParameters parameters)
      {
         List<IW_2> formsList = ExtractOperableItems(forms);

         // Checked before any template or file work, so nothing is opened when every object was
         // filtered out.
         if (formsList.Count == 0)
         {
            throw new Exception("No printable forms found");
         }

         /* Convert the forms to list of field data */
         List<List<FieldData>> formsData = new List<List<FieldData>>();
         foreach (var form in formsList)
         {
            W_2 type_form = form as W_2;
            // One field list per form, in input order; FillFormsData renames copies of these
            // fields per slot rather than the lists themselves.
            formsData.Add(type_form.ToFieldData());
         }

         /* Fill the data to form date per page */
         var formsDataPerPage = FillFormsData(formsData,
                                              FORMS_PER_PAGE,
                                              parameters.FormKind == PrintParameters.FormKindEnum.SameRecipientPerPage,
                                              parameters.DefaultData);

         /* Get the skeleton form's data */
         Assembly assembly = Assembly.GetExecutingAssembly();
         // Each call opens its own template stream, so separate documents do not share filled
         // state.
         Stream resourceStream = assembly.GetManifestResourceStream(RESOURCE_NAME);
         // Draft mode and single-sided output are fixed here, before any page data is applied.
         Generate generate = new Generate(resourceStream,
                                          parameters.IsDraft,
                                          parameters.PrintType == PrintParameters.PrintTypeEnum.SingleSided);
         // Pages are applied in the order FillFormsData built them, which follows the input order
         // of the forms.
         foreach (var data in formsDataPerPage)
         {
            /* Apply the data to the form */
            generate.ApplyDataToPage(data);
         }

         /* save the file and copy the stream */
         var temp_file = System.IO.Path.GetTempFileName();
         // GetTempFileName has already created an empty file at this path; Save writes the
         // document there.
         generate.Save(temp_file);

         // The whole file is copied into memory so the temporary file can be deleted before
         // returning, leaving the stream independent of the disk.
         MemoryStream st = new MemoryStream(File.ReadAllBytes(temp_file));
         st.Position = 0;
         File.Delete(temp_file);

         return st;
      }

      /// <summary>
      /// Runs the same filter, conversion, grouping and fill steps as PrintToPDF, but saves with
      /// SaveToFiles and passes those results to Render instead of returning data.
      /// </summary>
      public void Print(List<object> forms,
                        PrintParameters parameters)
      {
         List<IW_2> formsList = ExtractOperableItems(forms);

         if (formsList.Count == 0)
         {
            throw new Exception("No printable forms found");
         }

         /* Convert the forms to list of field data */
         List<List<FieldData>> formsData = new List<List<FieldData>>();
         foreach (var form in formsList)
         {
            W_2 type_form = form as W_2;
            formsData.Add(type_form.ToFieldData());
         }

         /* Fill the data to form date per page */
         var formsDataPerPage = FillFormsData(formsData,
                                              FORMS_PER_PAGE,
                                              parameters.FormKind == PrintParameters.FormKindEnum.SameRecipientPerPage,
                                              parameters.DefaultData);

         /* Get the skeleton form's data */
         Assembly assembly = Assembly.GetExecutingAssembly();
         Stream resourceStream = assembly.GetManifestResourceStream(RESOURCE_NAME);
         Generate generate = new Generate(resourceStream,
                                          parameters.IsDraft,
                                          parameters.PrintType == PrintParameters.PrintTypeEnum.SingleSided);
         foreach (var data in formsDataPerPage)
         {
            /* Apply the data to the form */
            generate.ApplyDataToPage(data);
         }

         /* save the files */
         var saved_files = generate.SaveToFiles();

         /* send the document to printer */
         Render render = new Render(saved_files,
                                    offset: parameters.PrePrintedOffset,
                                    sizeOffset: parameters.PrePrintedSizeOffset);
         // Render is given the pre-printed offset and size offset from the parameters, so output
         // alignment on pre-printed stock is set per call.
         render.PrintPdf();
      }

      /// <summary>
      /// Filling the form data
      /// </summary>
      private List<List<FieldData>> FillFormsData(List<List<FieldData>> data,
                                                  int numberOfFormsPerPage,
                                                  bool sameRecipientPerPage,
                                                  List<FieldData> defaultData)
      {
         // Builds one FieldData list per page; any field whose name contains # gets its slot
         // number appended, counting from 1, so the template can tell slots apart, while other
         // names are copied unchanged.
         List<List<FieldData>> result = new List<List<FieldData>>();
         // Same-recipient mode gives every form a page of its own and repeats its fields once for
         // each slot.
         if (sameRecipientPerPage == true)
         {
            foreach (var form in data)
            {
               List<FieldData> tempResult = new List<FieldData>();
               // With numberOfFormsPerPage at 0 this loop never runs and the page list stays
               // empty; at 2, a field named Box# would appear as Box#1 and Box#2.
               for (int i = 1; i <= numberOfFormsPerPage; i++)
               {
                  foreach (FieldData obj in form)
                  {
                     // The suffix is applied to the clone, so obj keeps its original name and can
                     // be copied again for the next slot.
                     FieldData f = obj.Clone();
                     if (f.Name.Contains("#") == true)
                     {
                        f.Name += i.ToString();
                     }
                     tempResult.Add(f);
                  }

                  // The full default list is added once per slot and not renamed, so with several
                  // slots the same defaults appear more than once on a page.
                  if (defaultData.Count > 0)
                  {
                     tempResult.AddRange(defaultData);
                  }
               }
               result.Add(tempResult);
            }
         }
         else
         {
            // Packing mode puts consecutive forms on one page, formNo tracking the current slot
            // from 1 up to numberOfFormsPerPage.
            var formNo = 1;
            List<FieldData> tempResult = new List<FieldData>();
            foreach (var form in data)
            {
               foreach (FieldData obj in form)
               {
                  FieldData f = obj.Clone();
                  if (f.Name.Contains("#") == true)
                  {
                     f.Name += formNo.ToString();
                  }
                  tempResult.Add(f);
               }
               if (defaultData.Count > 0)
               {
                  // Only defaults whose names end in the current slot number are added, e.g. slot
                  // 1 takes names ending in 1.
                  tempResult.AddRange(defaultData.Where(q => q.Name.EndsWith(formNo.ToString())));
               }
               // Closes the page once the slot reaches the per-page count; formNo is set to 0 so
               // the increment below restarts it at 1. With a count of 0 this holds after every
               // form, so each form becomes a page with slot 1.
               if (formNo >= numberOfFormsPerPage)
               {
                  result.Add(tempResult);
                  formNo = 0;
                  tempResult = new List<FieldData>();
               }

               formNo++;
            }

            // Adds a last page that was only partly filled, e.g. 3 forms at 2 per page leave form
            // 3 here as slot 1 of a second page.
            if (tempResult.Count > 0)
            {
               result.Add(tempResult);
            }
         }
         return result;
      }
   }
}
