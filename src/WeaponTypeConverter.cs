using System.Collections.Generic;
using System.ComponentModel;

namespace WeaponEd
{
    /// <summary>
    /// Offers the grid a drop-down of names for the property being edited, picked by the
    /// property's name; a name typed by hand is kept.
    /// </summary>
    public class WeaponTypeConverter : StringConverter
    {
        static readonly Dictionary<string, string[]> names = new Dictionary<string, string[]>
        {
            { "Familyname", new[] { "Fighter", "Corvette", "Frigate", "Capital" } },
            { "Armorfamilyname", new[] { "Light", "Medium", "Heavy" } },
            { "Condition", new[] { "Hit", "Miss" } },
            { "Effect", new[] { "Damage", "Push", "Disable", "Spawn" } },
            { "Target", new[] { "Enemy", "Owner" } }
        };

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            string[] list;
            if (!names.TryGetValue(context.PropertyDescriptor.Name, out list))
            {
                list = new string[0];
            }
            return new StandardValuesCollection(list);
        }
    }
}
