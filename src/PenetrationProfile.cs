/*
 * Holds one penetration entry, an armour family name paired with a float value, shown grouped and
 * labelled in a property grid through its attributes.
 */
using System.ComponentModel;

namespace WeaponEd
{
    public class PenetrationProfile
    {
        string armorfamilyname = "";
        float value;

        [TypeConverter(typeof(WeaponTypeConverter))]
        [DisplayName("Family Name")]
        [Category("Penetration")]
        public string Armorfamilyname
        {
            get
            {
                return armorfamilyname;
            }

            set
            {
                armorfamilyname = value;
            }
        }

        [DisplayName("Penetration Value")]
        [Category("Penetration")]
        public float Value
        {
            get
            {
                return value;
            }

            set
            {
                this.value = value;
            }
        }

        public override string ToString()
        {
            // Yields name and value joined by " : ", for example "Heavy : 1.2".
            return armorfamilyname + " : " + value;
        }
    }
}
