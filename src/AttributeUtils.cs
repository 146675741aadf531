/*
 * Turns text values into typed values and formats fields for display. Assign evaluates numeric and
 * boolean text as a DataTable expression, so arithmetic such as "2*3" is accepted. Check reads a
 * field through a lambda and returns it as a padded name-value line.
 */
using System;
using System.Data;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;

namespace WeaponEd
{
    public static class AttributeUtils
    {
        public static T Assign<T>(string value)
        {
            DataTable dataTable = new DataTable();

            if (typeof(T) == typeof(string))
            {
                return (T)Convert.ChangeType(value, typeof(T));
            } 
            
            if (typeof(T) == typeof(float))
            {
                // Compute's result goes through decimal before the float cast, so "1.5*2" yields
                // 3.
                return (T)Convert.ChangeType(Convert.ToDecimal(dataTable.Compute(value, "")), typeof(T));
            }

            if (typeof(T) == typeof(int))
            {
                // Convert.ToInt32 rounds a fractional result to nearest, ties to even, so "2.5"
                // gives 2 rather than an error.
                return (T)Convert.ChangeType(Convert.ToInt32(dataTable.Compute(value, "")), typeof(T));
            }

            if (typeof(T) == typeof(bool))
            {
                return (T)Convert.ChangeType(Convert.ToBoolean(dataTable.Compute(value, "")), typeof(T));
            }

            // Any other T gets null converted: a reference type comes back null, while a value
            // type makes Convert.ChangeType throw.
            return (T)Convert.ChangeType(null, typeof(T));

        }

        public static string Check<T>(Expression<Func<T>> expr)
        {
            var body = ((MemberExpression)expr.Body);
            string returnData = "";
            returnData += body.Member.Name.PadRight(43, ' ');
            // The lambda must read a field off a constant, such as a captured local or this.field,
            // or the casts throw; the name fills 43 columns and the value is right-aligned in 15.
            returnData += " : " + ((FieldInfo)body.Member).GetValue(((ConstantExpression)body.Expression).Value).ToString().PadLeft(15) + "\r\n";
            return returnData;
        }
    }
}
