using System;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;

namespace SelroVo.MelsaNix
{
    public class Common
    {
        /// <summary>
        /// When false, errors are swallowed silently and callers see only the null, false or -1
        /// return value.
        /// </summary>
        public static bool errormsgdisp = true;

        /// <summary>
        /// Excel Application Start
        /// </summary>
        /// <param name="objapp">Object</param>
        /// <param name="IsVisible">Is Visible</param>
        public static void ExcelAppNew(ref Excel.Application objapp, bool IsVisible)
        {
            objapp = new Excel.Application();
            objapp.Visible = IsVisible;
        }

        /// <summary>
        /// Excel Workbook Add
        /// </summary>
        /// <param name="objapp">Excel Application</param>
        /// <returns>Excel Workbook</returns>
        public static Excel._Workbook BookAdd(Excel.Application objapp)
        {
            return BookAdd(objapp, 0);
        }

        /// <summary>
        /// Excel Workbook Add
        /// </summary>
        /// <param name="objapp">Excel Application</param>
        /// <param name="sheetcount">Sheet Count</param>
        /// <returns>Excel Workbook</returns>
        public static Excel._Workbook BookAdd(Excel.Application objapp, int sheetcount)
        {
            Excel.Workbook objbook = objapp.Workbooks.Add(Missing.Value);

            // A sheetcount of zero or less keeps the sheets the new workbook starts with, so the
            // one-argument overload never deletes a sheet.
            if (0 < sheetcount)
            {
                Excel._Worksheet objsheet;
                // Deletes from the last sheet down to trim the new workbook to sheetcount sheets;
                // counting down keeps the remaining indexes valid after each Delete. Example: 3
                // default sheets and sheetcount 1 deletes sheets 3 and 2.
                for (int i = objbook.Sheets.Count; sheetcount < i; --i)
                {
                    // Sheet collections are 1-based.
                    objsheet = (Excel._Worksheet)objbook.Sheets[i];
                    objsheet.Delete();
                }
            }

            return objbook;
        }

        /// <summary>
        /// Excel Workbook Open
        /// </summary>
        /// <param name="filename">File Name</param>
        /// <param name="objapp">Excel Application</param>
        /// <returns>Excel Workbook</returns>
        public static Excel._Workbook BookOpen(string filename, Excel.Application objapp)
        {
            Excel.Workbook objbook = null;
            try
            {
                // Missing.Value leaves each optional Open argument at the program's default, so
                // only the file name is set.
                objbook = objapp.Workbooks.Open(filename,
                Missing.Value, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value);
            }
            catch (Exception ex)
            {
                ErrorProc(ex);
                // Returns null instead of rethrowing; callers must check for null before using the
                // workbook.
                return null;
            }
            return objbook;
        }

        /// <summary>
        /// Excel Workbook Save
        /// </summary>
        /// <param name="objbook">Excel Workbook</param>
        /// <returns>Save Success True:Success False:Failure</returns>
        public static bool BookSave(Excel._Workbook objbook)
        {
            // Save is not wrapped in try, so a failure throws to the caller and the method never
            // returns false.
            objbook.Save();
            return true;
        }

        /// <summary>
        /// Excel Workbook Save As
        /// </summary>
        /// <param name="objbook">Excel Workbook</param>
        /// <param name="newfilename">New File Name</param>
        /// <returns>Save Success True:Success False:Failure</returns>
        public static bool BookSave(Excel._Workbook objbook, string newfilename)
        {
            try
            {
                // Always writes in xlWorkbookNormal format, whatever the extension of newfilename.
                objbook.SaveAs(newfilename, Excel.XlFileFormat.xlWorkbookNormal,
                Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                Excel.XlSaveAsAccessMode.xlNoChange,
                Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            }
            catch (Exception ex)
            {
                ErrorProc(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Worksheet Copy
        /// </summary>
        public static void SheetCopy(Excel._Worksheet objsheet, object before, object after)
        {
            objsheet.Copy(before, after);
        }

        /// <summary>
        /// Worksheet Copy (to a new workbook)
        /// </summary>
        public static void SheetCopy(Excel._Worksheet objsheet)
        {
            objsheet.Copy(Missing.Value, Missing.Value);
        }

        /// <summary>
        /// Worksheets Copy
        /// </summary>
        public static void SheetCopy(Excel.Sheets objsheets, object before, object after)
        {
            objsheets.Copy(before, after);
        }

        /// <summary>
        /// Get Worksheet Index
        /// </summary>
        /// <param name="objbook">Excel Workbook</param>
        /// <param name="sheetname">Worksheet Name</param>
        /// <returns>Worksheet Index</returns>
        public static int GetSheetIndex(Excel._Workbook objbook, string sheetname)
        {
            try
            {
                Excel._Worksheet objsheet;
                for (int i = 1; i <= objbook.Sheets.Count; i++)
                {
                    objsheet = (Excel._Worksheet)objbook.Sheets[i];
                    // The name match uses ordinary string equality, so it is case-sensitive; the
                    // first match wins when names repeat.
                    if (objsheet.Name == sheetname)
                    {
                        return i;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorProc(ex);
                return -1;
            }
            // Return codes: a 1-based index when found, 0 when no sheet has that name, -1 when
            // reading the sheets threw.
            return 0;
        }

        /// <summary>
        /// Excel Range Teigi
        /// </summary>
        /// <param name="objbook">Excel Workbook</param>
        /// <param name="cellname">Cells Name</param>
        /// <returns>Excel Range</returns>
        private static Excel.Range GetRangeTeigi(Excel._Workbook objbook, string cellname)
        {
            // Uses the first sheet of the workbook as the default sheet name.
            Excel._Worksheet objsheet = (Excel._Worksheet)objbook.Sheets[1];
            return GetRangeTeigi(objbook, cellname, objsheet.Name);
        }
        /// <summary>
        /// Excel Range Teigi
        /// </summary>
        /// <param name="objbook">Excel Workbook</param>
        /// <param name="cellname">Cells Name</param>
        /// <param name="sheetname">Worksheet Name</param>
        /// <returns>Excel Range</returns>
        private static Excel.Range GetRangeTeigi(Excel._Workbook objbook, string cellname, string sheetname)
        {
            Excel.Range objrange = null;
            return objrange;
        }

        /// <summary>
        /// Closing MS Excel Object
        /// </summary>
        public static void RangeClose(ref Excel.Range objrange)
        {
            try
            {
                if (objrange != null && Marshal.IsComObject(objrange))
                {
                    // Releasing drops this runtime wrapper's hold on the object; the caller's
                    // variable is not set to null, so it must not be used afterwards.
                    Marshal.ReleaseComObject(objrange);
                }
            }
            catch (Exception ex)
            {
                ErrorProc(ex);
            }
        }

        /// <summary>
        /// Closing MS Excel Object
        /// </summary>
        public static void SheetClose(ref Excel._Worksheet objsheet)
        {
            try
            {
                if (objsheet != null && Marshal.IsComObject(objsheet))
                {
                    Marshal.ReleaseComObject(objsheet);
                }
            }
            catch (Exception ex)
            {
                ErrorProc(ex);
            }
        }

        /// <summary>
        /// Closing MS Excel Object
        /// </summary>
        public static void BookClose(ref Excel._Workbook objbook)
        {
            try
            {
                if (objbook != null && Marshal.IsComObject(objbook))
                {
                    Marshal.ReleaseComObject(objbook);
                }
            }
            catch (Exception ex)
            {
                ErrorProc(ex);
            }
        }

        /// <summary>
        /// Closing MS Excel Object
        /// </summary>
        public static void ExcelAppClose(ref Excel.Application objapp)
        {
            try
            {
                if (objapp != null)
                {
                    try
                    {
                        // Quit runs before the release, and the finally still releases the
                        // reference when Quit throws; that exception then reaches the outer catch.
                        objapp.Quit();
                    }
                    finally
                    {
                        if (Marshal.IsComObject(objapp)) Marshal.ReleaseComObject(objapp);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorProc(ex);
            }
        }

        /// <summary>
        /// Exception Error Message
        /// </summary>
        /// <param name="ex">Exception</param>
        private static void ErrorProc(Exception ex)
        {
            string tmpstr = "Error: ";
            tmpstr += ex.Message;
            tmpstr += " Line: ";
            // This label is followed by ex.Source, the name of the component that raised the
            // error, not a line number.
            tmpstr += ex.Source;
            // The message text is built even when display is off, so the caller gets no copy of it
            // either way.
            if (errormsgdisp)
            {
                MessageBox.Show(tmpstr, "Error");
            }
        }
    }
}
