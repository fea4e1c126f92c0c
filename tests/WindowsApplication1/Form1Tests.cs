/*
 * Drives Form1's private handlers by reflection. Controls are read as non-public instance
 * properties by name, and a button press is a call to its name_Click method. Each test gets a
 * fresh form in its own temporary working directory, which receives the CSV tables the handlers
 * write. The tests cover the heat-exchanger check's labels, the heating table's shape, and whether
 * the buttons come back after a non-numeric entry.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

public class Form1Tests
{
    const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic;

    static T Control<T>(Form1 form, string name) => (T)typeof(Form1).GetProperty(name, Members).GetValue(form);

    /// <summary>
    /// MethodInfo.Invoke wraps anything the handler throws in a TargetInvocationException, which is
    /// why one test unwraps InnerException.
    /// </summary>
    static void Press(Form1 form, string button) => typeof(Form1).GetMethod(button + "_Click", Members).Invoke(form, new object[] { form, EventArgs.Empty });

    /// <summary>Runs the steps on a new form in a folder of their own, the working directory it writes its tables to.</summary>
    static void InNewFolder(Action<Form1> steps)
    {
        // A GUID in the name gives every test its own folder, so no test reads another's files.
        string folder = Path.Combine(Path.GetTempPath(), "wa1-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        string current = Environment.CurrentDirectory;
        Environment.CurrentDirectory = folder;
        try
        {
            using (var form = new Form1())
            {
                steps(form);
            }
        }
        finally
        {
            // The working directory is restored before the delete, so the folder is no longer
            // current when it is removed.
            Environment.CurrentDirectory = current;
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void HeatExchangerCheckShowsCapacitiesOfTheCalculation()
    {
        InNewFolder(form =>
        {
            // Sets the outdoor heating wet bulb in TextBox6, presses Button6 and returns the
            // heating capacity label.
            string Run(string outdoorHeatWB)
            {
                Control<TextBox>(form, "TextBox6").Text = outdoorHeatWB;
                Press(form, "Button6");
                return Control<Label>(form, "HeatCapaTxt").Text;
            }

            // Rated conditions give the 10 HP unit's rated capacities.
            Assert.Equal("31.5", Run("6"));
            Assert.Equal("28.0", Control<Label>(form, "CoolCapaTxt").Text);
            Assert.Equal("-> OK", Control<Label>(form, "Result_HeV").Text);
            // At -5 the capacity must fall below the rated 31.5 but stay above 1.
            Assert.InRange(double.Parse(Run("-5")), 1d, 31.4);
            Assert.True(File.Exists("Tempheat.csv"));
        });
    }

    [Fact]
    public void HeatExchangerCheckWritesTheWholeHeatingTable()
    {
        InNewFolder(form =>
        {
            Press(form, "Button6");

            // 12 outdoor rows (-20 to 15), each with its outdoor value and the 7 indoor columns.
            string[] rows = File.ReadAllLines("Tempheat.csv").SkipWhile(line => line != ",,15,17,19,20,21,23,25").Skip(1).TakeWhile(line => line != "").ToArray();
            // rows[0] carries the "Outdoor" label, while later rows start with an empty field.
            // Each row holds 9 fields: the label, the outdoor value and 7 indoor values.
            Assert.Equal(12, rows.Length);
            Assert.StartsWith("Outdoor,-20,", rows[0]);
            Assert.StartsWith(",15,", rows[11]);
            Assert.All(rows, row => Assert.Equal(9, row.Split(',').Length));
        });
    }

    [Fact]
    public void TableButtonsComeBackAfterAnEntryThatIsNotANumber()
    {
        InNewFolder(form =>
        {
            Control<TextBox>(form, "TextBox6").Text = "six";
            foreach (string button in new[] { "Button2", "Button3", "Button5", "Button6" })
            {
                // Each of these handlers fails on "six" with an InvalidCastException inside the
                // reflection wrapper.
                var error = Assert.Throws<TargetInvocationException>(() => Press(form, button));
                Assert.IsType<InvalidCastException>(error.InnerException);
            }

            // Button4 was never pressed but is checked as well, since every table button must end
            // up enabled after the failures.
            foreach (string button in new[] { "Button2", "Button3", "Button4", "Button5", "Button6" })
            {
                Assert.True(Control<Button>(form, button).Enabled, button);
            }

            // The cooling file was closed, so its two header rows reached the disk.
            Assert.Equal(2, File.ReadAllLines("Tempcool.csv").Length);
        });
    }
}
