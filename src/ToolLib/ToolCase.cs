using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace ToolLib
{
    /// <summary>
    /// Small conversions and helpers used all over the program: number and bool tests, enum
    /// conversions, menu images read from the MenuImages folder, and the Danish texts of the
    /// grid and message box controls.
    /// </summary>
    public static class ToolCase
    {
        /// <summary>True when the text is a number (current culture, thousand separators allowed).</summary>
        public static bool IsNumeric(this string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return false;
            double d;
            return double.TryParse(value, NumberStyles.Any, CultureInfo.CurrentCulture, out d);
        }

        /// <summary>0 is false, any other value true (the menu tables store flags as 0/1).</summary>
        public static bool IntToBool(int value)
        {
            return value != 0;
        }

        /// <summary>True when the text is "true" or "false" (any case).</summary>
        public static bool StringIsBool(string value)
        {
            bool b;
            return bool.TryParse(value == null ? null : value.Trim(), out b);
        }

        /// <summary>The text with its first letter in upper case.</summary>
        public static string FirstCharToUpper(this string value)
        {
            if (string.IsNullOrEmpty(value)) return value;
            return char.ToUpper(value[0]) + value.Substring(1);
        }

        /// <summary>The enum member with that name (case is ignored).</summary>
        public static T StringToEnum<T>(this string value)
        {
            return (T)Enum.Parse(typeof(T), value.Trim(), true);
        }

        /// <summary>The enum member with that number.</summary>
        public static T IntToEnum<T>(this int value)
        {
            return (T)Enum.ToObject(typeof(T), value);
        }

        /// <summary>The image file at 32x32, or null when it does not exist.</summary>
        public static Image GetImagesFromFileBig(string fileName, string folder)
        {
            return GetImageFromFile(fileName, folder, 32);
        }

        /// <summary>The image file at 16x16, or null when it does not exist.</summary>
        public static Image GetImagesFromFileSmall(string fileName, string folder)
        {
            return GetImageFromFile(fileName, folder, 16);
        }

        private static Image GetImageFromFile(string fileName, string folder, int size)
        {
            string path = Path.Combine(folder ?? "", fileName ?? "");
            if (!File.Exists(path))
            {
                // Folders are written with '\' in the code; try the path with this system's separator.
                path = path.Replace('\\', Path.DirectorySeparatorChar);
                if (!File.Exists(path)) return null;
            }
            // Read through a stream so the file is not kept open by the image.
            using (FileStream fs = File.OpenRead(path))
            using (Image img = Image.FromStream(fs))
            {
                return new Bitmap(img, new Size(size, size));
            }
        }

        /// <summary>The image stored (as bytes) in the column of that row, or null when empty.</summary>
        public static Image GetImagesFromDataTable(DataTable table, int rowIndex, string columnName)
        {
            if (table == null || rowIndex < 0 || rowIndex >= table.Rows.Count) return null;
            object value = table.Rows[rowIndex][columnName];
            byte[] bytes = value as byte[];
            if (bytes == null || bytes.Length == 0) return null;
            using (MemoryStream ms = new MemoryStream(bytes))
            using (Image img = Image.FromStream(ms))
            {
                return new Bitmap(img);
            }
        }

        /// <summary>Danish captions for the message box buttons of the controls.</summary>
        public static void SetInfragisticsResourceCustomizer()
        {
            Infragistics.Shared.ResourceCustomizer rc = Infragistics.Win.Resources.Customizer;
            rc.SetCustomizedString("MessageBoxButtonAbort", "Afbryd");
            rc.SetCustomizedString("MessageBoxButtonRetry", "Prøv igen");
            rc.SetCustomizedString("MessageBoxButtonIgnore", "Ignorer");
            rc.SetCustomizedString("MessageBoxButtonCancel", "Annuller");
            rc.SetCustomizedString("MessageBoxButtonHelp", "Hjælp");
            rc.SetCustomizedString("MessageBoxButtonNo", "Nej");
            rc.SetCustomizedString("MessageBoxButtonOK", "OK");
            rc.SetCustomizedString("MessageBoxButtonYes", "Ja");
        }

        /// <summary>Danish texts of the grid's filter row and column chooser.</summary>
        public static void SetInfragisticsResourceCustomizerGrid()
        {
            Infragistics.Shared.ResourceCustomizer rc = Infragistics.Win.UltraWinGrid.Resources.Customizer;
            rc.SetCustomizedString("ColumnChooserButtonToolTip", "Klik her for at vælge kolonner til listen");
            rc.SetCustomizedString("RowFilterDropDownAllItem", "(Alle)");
            rc.SetCustomizedString("RowFilterDropDownBlanksItem", "(Tomme)");
            rc.SetCustomizedString("RowFilterDropDownCustomItem", "(Brugerdefineret)");
            rc.SetCustomizedString("RowFilterDropDownNonBlanksItem", "(Ikke tomme)");
            rc.SetCustomizedString("RowFilterDropDown_Operator_Equals", "Lig med");
            rc.SetCustomizedString("RowFilterDropDown_Operator_NotEquals", "Forskellig fra");
            rc.SetCustomizedString("RowFilterDropDown_Operator_Contains", "Indeholder");
            rc.SetCustomizedString("RowFilterDropDown_Operator_StartsWith", "Starter med");
            rc.SetCustomizedString("RowFilterDropDown_Operator_EndsWith", "Slutter med");
        }
    }
}
