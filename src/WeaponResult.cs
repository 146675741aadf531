/*
 * Describes one result a weapon produces: weapon name, condition, effect and target strings, a
 * minimum and maximum effect value and a spawned effect name. ParseAndLoad fills the seven fields
 * from a call-style line of text. It first splits the argument list with ParseSetup, then converts
 * each piece in a fixed order through AttributeUtils.Assign. The properties are otherwise plain
 * field wrappers shown in a property grid.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Forms;

namespace WeaponEd
{
    public class WeaponResult
    {
        string weapon = "";
        string condition = "";
        string effect = "";
        string target = "";

        float minimumeffect = 0f;
        float maximumeffect = 0f;
        string spawnedweaponeffect = "";

        /// <summary>
        /// Browsable(false) hides this from the property grid, so the weapon name changes only in
        /// code or through ParseAndLoad.
        /// </summary>
        [DisplayName("Weapon Name")]
        [Browsable(false)]
        [Category("Types")]
        public string Weapon
        {
            get
            {
                return weapon;
            }

            set
            {
                weapon = value;
            }
        }


        [Category("Types")]
        [DisplayName("Condition")]
        [TypeConverter(typeof(WeaponTypeConverter))]
        public string Condition
        {
            get
            {
                return condition;
            }

            set
            {
                condition = value;
            }
        }

        [Category("Types")]
        [TypeConverter(typeof(WeaponTypeConverter))]
        [DisplayName("Effect")]
        public string Effect
        {
            get
            {
                return effect;
            }

            set
            {
                effect = value;
            }
        }

        [DisplayName("Target")]
        [Category("Types")]
        [TypeConverter(typeof(WeaponTypeConverter))]
        public string Target
        {
            get
            {
                return target;
            }

            set
            {
                target = value;
            }
        }

        [DisplayName("Min Effect")]
        [Category("Values")]
        public float Minimumeffect
        {
            get
            {
                return minimumeffect;
            }

            set
            {
                minimumeffect = value;
            }
        }

        [Category("Values")]
        [DisplayName("Max Effect")]
        public float Maximumeffect
        {
            get
            {
                return maximumeffect;
            }

            set
            {
                maximumeffect = value;
            }
        }

        [Category("Types")]
        [DisplayName("Spawned Effect")]
        public string Spawnedweaponeffect
        {
            get
            {
                return spawnedweaponeffect;
            }

            set
            {
                spawnedweaponeffect = value;
            }
        }

        private string[] ParseSetup(string source)
        {
            // Only the first '(' and first ')' bound the arguments, and commas inside quoted text
            // still split them.
            int start = source.IndexOf('(');
            int end = source.IndexOf(')');

            // For Result("Gun", "Hit", "Damage", "Enemy", 5, 10, "") this yields seven pieces,
            // which the loop then trims and unquotes.
            string[] values = source.Substring(start + 1, end - start - 1).Split(',');

            for (int i = 0; i < values.Length; i++)
            {
                // Trimmed first, so a quoted argument loses just the quotes at both ends.
                string val = values[i].Trim();
                if (val.Contains("\""))
                {
                    val = val.Substring(1, val.Length - 2);
                }
                values[i] = val;
            }


            return values;
        }


        public void ParseAndLoad(string source)
        {
            // Pieces are consumed by position: weapon, condition, effect, target, min, max,
            // spawned effect. Fewer than seven throws IndexOutOfRangeException partway, after
            // earlier fields are already overwritten; extra pieces are ignored.
            string[] values = ParseSetup(source);

            int paramCount = 0;

            weapon = AttributeUtils.Assign<string>(values[paramCount++]);
            condition = AttributeUtils.Assign<string>(values[paramCount++]);
            effect = AttributeUtils.Assign<string>(values[paramCount++]);
            target = AttributeUtils.Assign<string>(values[paramCount++]);
            // Numeric pieces are evaluated as expressions by Assign, so "5*2" stores 10.
            minimumeffect = AttributeUtils.Assign<float>(values[paramCount++]);
            maximumeffect = AttributeUtils.Assign<float>(values[paramCount++]);
            spawnedweaponeffect = AttributeUtils.Assign<string>(values[paramCount++]);
        }

        public override string ToString()
        {
            // Leaves out the weapon name, the effect values and the spawned effect, giving for
            // example "Hit:Damage on Enemy".
            return Condition + ":" + Effect + " on " + Target;
        }
    }
}
