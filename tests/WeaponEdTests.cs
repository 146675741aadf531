/*
 * Checks the editor's model without showing a window. It covers script lines parsed into
 * WeaponResult, how a PropertyGrid presents each editable type and its drop-down lists, list
 * labels, and the AttributeUtils helpers that evaluate script values and format name and value
 * lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WeaponEd
{
    public class WeaponEdTests
    {
        [Fact]
        public void ParseAndLoadReadsEachArgumentAndThrowsOnBrokenLines()
        {
            WeaponResult result = new WeaponResult();
            // The unquoted first argument becomes the weapon name, 2*25 evaluates to 50, and an
            // empty quoted string stays empty.
            result.ParseAndLoad("AddWeaponResult(NewWeaponType,\"Hit\",\"Damage\",\"Enemy\",2*25,60,\"\")");
            Assert.Equal(new object[] { "NewWeaponType", "Hit", "Damage", "Enemy", 50f, 60f, "" },
                new object[] { result.Weapon, result.Condition, result.Effect, result.Target, result.Minimumeffect, result.Maximumeffect, result.Spawnedweaponeffect });
            Assert.Equal("Hit:Damage on Enemy", result.ToString());

            // Reparsing into the same object replaces the earlier values, and spaces after commas
            // are tolerated.
            result.ParseAndLoad("AddWeaponResult(NewWeaponType, \"Miss\", \"Push\", \"Owner\", 5, 7.5, \"Spark\")");
            Assert.Equal(new object[] { "Miss", "Push", "Owner", 5f, 7.5f, "Spark" },
                new object[] { result.Condition, result.Effect, result.Target, result.Minimumeffect, result.Maximumeffect, result.Spawnedweaponeffect });

            // Too few arguments and a missing closing parenthesis fail with different exception
            // types.
            Assert.Throws<IndexOutOfRangeException>(() => new WeaponResult().ParseAndLoad("AddWeaponResult(NewWeaponType,\"Hit\")"));
            Assert.Throws<ArgumentOutOfRangeException>(() => new WeaponResult().ParseAndLoad("AddWeaponResult(NewWeaponType,\"Hit\""));
        }

        [Fact]
        public void GridOffersEachNameListAndHidesWeaponName()
        {
            PropertyGrid grid = new PropertyGrid();
            // Each list is removed once its property is found, so the Assert.Empty below proves
            // all five lists are reached through some property of the three types.
            var expected = new Dictionary<string, string[]>
            {
                { "Familyname", new[] { "Fighter", "Corvette", "Frigate", "Capital" } },
                { "Armorfamilyname", new[] { "Light", "Medium", "Heavy" } },
                { "Condition", new[] { "Hit", "Miss" } },
                { "Effect", new[] { "Damage", "Push", "Disable", "Spawn" } },
                { "Target", new[] { "Enemy", "Owner" } }
            };
            var seen = new List<string>();
            foreach (object item in new object[] { new WeaponResult(), new AccuracyProfile(), new PenetrationProfile() })
            {
                grid.SelectedObject = item;
                GridItem root = grid.SelectedGridItem;
                // Climbs to the root, then reads two levels down: categories, then the properties
                // inside them.
                while (root.Parent != null)
                {
                    root = root.Parent;
                }
                foreach (GridItem property in root.GridItems.Cast<GridItem>().SelectMany(category => category.GridItems.Cast<GridItem>()))
                {
                    seen.Add(property.Label);
                    if (property.PropertyDescriptor.Converter is WeaponTypeConverter)
                    {
                        // The grid item serves as the context so the converter can look up the
                        // property's name.
                        var values = property.PropertyDescriptor.Converter.GetStandardValues((ITypeDescriptorContext)property);
                        Assert.Equal(expected[property.PropertyDescriptor.Name], values.Cast<string>());
                        expected.Remove(property.PropertyDescriptor.Name);
                    }
                }
            }
            Assert.Empty(expected);
            // Labels are display names, so these check that the spawned effect is shown and the
            // weapon name is hidden on all three types.
            Assert.Contains("Spawned Effect", seen);
            Assert.DoesNotContain("Weapon Name", seen);
        }

        [Fact]
        public void ProfileLabelsShowTheirValues()
        {
            Assert.Equal("Fighter : 0.5 : False", new AccuracyProfile { Familyname = "Fighter", Value = 0.5f }.ToString());
            Assert.Equal("Heavy : 1.5", new PenetrationProfile { Armorfamilyname = "Heavy", Value = 1.5f }.ToString());
        }

        [Fact]
        public void AssignTurnsScriptTextIntoEachType()
        {
            Assert.Equal("Spark", AttributeUtils.Assign<string>("Spark"));
            // Script arithmetic is evaluated before conversion, so 2*1.5 gives 3 and 3+4 gives 7.
            Assert.Equal(3f, AttributeUtils.Assign<float>("2*1.5"));
            Assert.Equal(7, AttributeUtils.Assign<int>("3+4"));
            Assert.True(AttributeUtils.Assign<bool>("true"));
            Assert.ThrowsAny<Exception>(() => AttributeUtils.Assign<float>("2*"));
        }

        [Fact]
        public void CheckPadsNameAndValue()
        {
            float speed = 1.5f;
            // The name comes from the captured variable, padded right to 43; the value is padded
            // left to 15, joined by a colon and ended with CRLF.
            Assert.Equal("speed".PadRight(43) + " : " + "1.5".PadLeft(15) + "\r\n", AttributeUtils.Check(() => speed));
        }
    }
}
