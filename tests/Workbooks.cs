using OfficeOpenXml;
using System.IO;

namespace AlibabaApp.Tests
{
    /// <summary>
    /// Writes and reads the first worksheet of a workbook in a temporary folder.
    /// </summary>
    public static class Workbooks
    {
        public static string NewPath()
        {
            string folder = Path.Combine(Path.GetTempPath(), "AlibabaAppTests", Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, "book.xlsx");
        }

        public static string Write(params object[][] rows)
        {
            string path = NewPath();
            using (ExcelPackage package = new ExcelPackage())
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets.Add("Sheet1");
                for (int r = 0; r < rows.Length; r++)
                {
                    for (int c = 0; c < rows[r].Length; c++)
                    {
                        sheet.Cells[r + 1, c + 1].Value = rows[r][c];
                    }
                }
                package.SaveAs(new FileInfo(path));
            }
            return path;
        }

        /// <summary>
        /// The text of a cell, row and column from 1; an empty cell gives null.
        /// </summary>
        public static string Cell(string path, int row, int col)
        {
            using (ExcelPackage package = new ExcelPackage(new FileInfo(path)))
            {
                object value = package.Workbook.Worksheets[0].Cells[row, col].Value;
                return value == null ? null : value.ToString();
            }
        }

        /// <summary>
        /// The texts of the cells of one row from column first to column last.
        /// </summary>
        public static string[] Row(string path, int row, int first, int last)
        {
            string[] cells = new string[last - first + 1];
            for (int col = first; col <= last; col++)
            {
                cells[col - first] = Cell(path, row, col);
            }
            return cells;
        }
    }
}
