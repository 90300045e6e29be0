/*
 * Helpers that turn enum types and values into names, Description attribute texts, tables and
 * lists, and that turn text back into a value. GetDescription is the shared step: the table, list
 * and description-array helpers call it for each value. A member without a Description attribute
 * therefore shows its own name in all of them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Landaro.Utilities
{
    public static class SystemEnums
    {
        public enum Status { }
        public enum VatTypes { FritVat = 0, InTotal = 1, NotInTotal = 2 }
        public enum print_label_type_class { }

        /// <summary>
        /// The field is looked up by the value's ToString text. A value with no named member, such
        /// as (VatTypes)5, finds no field and falls back to "5". Example: VatTypes.InTotal has no
        /// attribute and gives "InTotal".
        /// </summary>
        public static string GetDescription(this System.Enum value)
        {
            System.ComponentModel.DescriptionAttribute attribute = null;
            System.Reflection.FieldInfo fieldInfo = value.GetType().GetField(value.ToString());
            if (fieldInfo != null)
                attribute = System.Attribute.GetCustomAttribute(fieldInfo,
                    typeof(System.ComponentModel.DescriptionAttribute)) as System.ComponentModel.DescriptionAttribute;
            //give back the default, a tostring            
            return (attribute != null) ? attribute.Description : value.ToString();
        }
        
        public static string[] EnumToStringArray(Type inType)
        {
            
            // GetNames returns the names sorted by value and includes every alias.
            string[] sarray = System.Enum.GetNames(inType);
            return sarray;
        }


        public static string[] EnumToStringArray(System.Enum _Enum) { return EnumToStringArray(_Enum, false); }
        public static string[] EnumToStringArray(System.Enum _Enum, bool showDescription)
        {

            string[] names = null;

            // Only the type of _Enum is used, not its value. Enum.GetValues repeats a value for
            // each alias, so here aliases give repeated entries, unlike EnumToDataTable and
            // EnumToList.
            if (showDescription)
            {
                List<string> namesList = new List<string>();

                foreach (var fi in System.Enum.GetValues(_Enum.GetType()))
                {
                    namesList.Add(GetDescription((System.Enum)fi));
                }

                names = namesList.ToArray();
            }
            else
                names = EnumToStringArray(_Enum.GetType());


            return names;

        }

        public static DataTable EnumToDataTable(this Type ThisEnum)
        {

            DataTable dTable = new DataTable();
            dTable.Columns.Add("ID", typeof(int));
            dTable.Columns.Add("Name", typeof(string));
            dTable.Columns.Add("Description", typeof(string));

            // One row per value: a member that is another name of an earlier one (an alias) adds no row.
            Array itemValues = System.Enum.GetValues(ThisEnum).Cast<System.Enum>().Distinct().ToArray();


            foreach (System.Enum item in itemValues)
            {
                // Unboxing the parsed value to int only works for enums whose underlying type is
                // int; others throw InvalidCastException. For VatTypes the rows are (0, FritVat,
                // FritVat), (1, InTotal, InTotal) and (2, NotInTotal, NotInTotal). An empty enum
                // such as Status gives a table with its three columns and no rows.
                int i = (int)System.Enum.Parse(ThisEnum, System.Enum.GetName(ThisEnum, item));
                dTable.Rows.Add(i,System.Enum.GetName(ThisEnum, i),GetDescription(item));                
            }

            return dTable;
        }

        /// <summary>
        /// One entry per member of the enum, in value order: Id is the value, Name the member name,
        /// Description its Description text and Position its place in the list (0, 1, 2 ...).
        /// </summary>
        public static List<EnumValueClass> EnumToList(Type ThisEnum)
        {
            List<EnumValueClass> list = new List<EnumValueClass>();
            int position = 0;

            foreach (System.Enum item in System.Enum.GetValues(ThisEnum).Cast<System.Enum>().Distinct())
            {
                EnumValueClass value = new EnumValueClass();
                // Convert.ToInt32 throws OverflowException for a value outside the int range, such
                // as a large long or uint member.
                value.Id = Convert.ToInt32(item);
                value.Name = item.ToString();
                value.Description = GetDescription(item);
                value.Position = position++;
                list.Add(value);
            }

            return list;
        }

        public static List<string> EnumToStringList(Type inType)
        {
            string[] sarray = System.Enum.GetNames(inType);
            return sarray.ToList();
        }

        //EnumType myType = SystemEnums.GetEnumFromDescription<EnumType>("What you're looking for");
        public static T GetEnumFromDescription<T>(this string description)
        {

            var type = typeof(T);
            if (!type.IsEnum) throw new InvalidOperationException();

            foreach (var field in type.GetFields())
            {
                var attribute = System.Attribute.GetCustomAttribute(field,
                    typeof(System.ComponentModel.DescriptionAttribute)) as System.ComponentModel.DescriptionAttribute;
                // A member with a Description attribute matches only by that text, never by its
                // own name, and a member without one matches by name. Both comparisons are exact
                // and case-sensitive, and the first match in field order wins.
                if (attribute != null)
                {
                    if (attribute.Description == description)
                        return (T)field.GetValue(null);
                }
                else
                {
                    if (field.Name == description)
                        return (T)field.GetValue(null);
                }
            }

            throw new ArgumentException("Not found.", "description");
            
        }

    }
}
