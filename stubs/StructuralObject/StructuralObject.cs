// Stand-in for the two StructuralObject.SetValidValue overloads of the Entity Framework beta that
// NwindDataServicesCS's Supplier calls; the Entity Framework here has no overload that checks a
// maximum length. Compiled into that service only, where Supplier's unqualified StructuralObject
// finds this class in its own namespace before System.Data.Objects.DataClasses.StructuralObject.
using System.Data;

namespace NorthwindModel
{
    internal static class StructuralObject
    {
        internal static int SetValidValue(int value)
        {
            return value;
        }

        /// <summary>
        /// Refuses null where the property is not nullable, and text longer than its column.
        /// </summary>
        internal static string SetValidValue(string value, bool isNullable, int maxLength)
        {
            if (value == null && !isNullable)
                throw new ConstraintException("This property cannot be set to a null value.");
            if (value != null && value.Length > maxLength)
                throw new ConstraintException("This property cannot be set to a value longer than " + maxLength + " characters.");
            return value;
        }
    }
}
