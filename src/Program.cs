/*
 * Builds one window with a list of weapon results and profiles beside a property grid that edits
 * the selected entry. Results can be preloaded from a script file named by the first argument, and
 * toolbar buttons add blank entries.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace WeaponEd
{
    /// <summary>
    /// Starts WeaponEd: a list of weapon results and profiles beside a property grid that edits
    /// the selected one.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();

            ListBox list = new ListBox { Dock = DockStyle.Left, Width = 260, IntegralHeight = false };
            PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill };
            ToolStrip tools = new ToolStrip();

            if (args.Length > 0)
            {
                // Only lines containing WeaponResult( are read and all others are skipped; a
                // malformed matching line throws during startup.
                foreach (string line in File.ReadAllLines(args[0]))
                {
                    if (line.Contains("WeaponResult("))
                    {
                        WeaponResult result = new WeaponResult();
                        result.ParseAndLoad(line);
                        list.Items.Add(result);
                    }
                }
            }

            // Items.Add returns the new index, so selecting it raises SelectedIndexChanged and the
            // new entry opens in the grid.
            tools.Items.Add("Add Weapon Result", null, (s, e) => list.SelectedIndex = list.Items.Add(new WeaponResult()));
            tools.Items.Add("Add Accuracy Profile", null, (s, e) => list.SelectedIndex = list.Items.Add(new AccuracyProfile()));
            tools.Items.Add("Add Penetration Profile", null, (s, e) => list.SelectedIndex = list.Items.Add(new PenetrationProfile()));
            list.SelectedIndexChanged += (s, e) => grid.SelectedObject = list.SelectedItem;
            // Setting an item to itself makes the list read its label again.
            grid.PropertyValueChanged += (s, e) => list.Items[list.SelectedIndex] = list.SelectedItem;

            Form form = new Form { Text = "WeaponEd", Width = 800, Height = 500 };
            // Docking runs from the last added control back, so the toolbar takes the top, the
            // list the left, and the grid fills what remains.
            form.Controls.Add(grid);
            form.Controls.Add(list);
            form.Controls.Add(tools);
            Application.Run(form);
        }
    }
}
