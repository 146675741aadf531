/*
 * Holds one accuracy entry for a weapon: a family name, a float value and a flag. The properties
 * are plain field wrappers whose Category and DisplayName attributes group and label them in a
 * property grid, and ToString gives a one-line summary.
 */
using System.ComponentModel;

namespace WeaponEd
{
    public class AccuracyProfile
    {
        string familyname = "";
        float value = 0f;
        bool alwaysdamage = false;

        [TypeConverter(typeof(WeaponTypeConverter))]
        [Category("Accuracy")]
        [DisplayName("Family Name")]
        public string Familyname
        {
            get
            {
                return familyname;
            }

            set
            {
                familyname = value;
            }
        }

        [Category("Accuracy")]
        [DisplayName("Accuracy Value")]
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

        [DisplayName("Always Does Damage")]
        [Category("Accuracy")]
        public bool Alwaysdamage
        {
            get
            {
                return alwaysdamage;
            }

            set
            {
                alwaysdamage = value;
            }
        }

        public override string ToString()
        {
            // Joins the three fields with " : ", so name Fighter, value 0.5 and flag true read as
            // "Fighter : 0.5 : True" in a culture using a dot, since bool prints capitalised.
            return Familyname + " : " + value + " : " + alwaysdamage;
        }
    }
}
