/*
 * Shared base for the form tests: it resets the working folder per test instance, opens forms
 * through Show so Dispose can close them, and finds controls by name. Parallel runs are turned off
 * for the assembly because every test shares the current directory, config.xml and the user
 * folder. SaveList, EditCell and WriteConfig act as a user would, through the edit form, the
 * grid's editor and the config file read when MainForm starts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MHF_protmat;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MHF_protmat.Tests
{
    // Each test starts in the output folder (csv/ beside the exe) with no config.xml and no saved lists.
    public abstract class FormTestBase : IDisposable
    {
        /// <summary>
        /// Every form opened through Show, disposed together after the test.
        /// </summary>
        private readonly List<Form> forms = new List<Form>();

        protected FormTestBase()
        {
            // Relative paths such as config.xml, user/ and csv/ resolve against the output folder.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // File.Delete does not throw for a missing file, but Directory.Delete does, hence the
            // check before it.
            File.Delete("config.xml");
            if (Directory.Exists("user"))
            {
                Directory.Delete("user", true);
            }
        }

        public void Dispose()
        {
            foreach (Form form in forms)
            {
                form.Dispose();
            }
        }

        protected T Show<T>(T form) where T : Form
        {
            forms.Add(form);
            form.Show();
            // Lets queued messages run so startup handlers have filled the controls before the
            // test reads them.
            Application.DoEvents();
            return form;
        }

        protected MainForm OpenMain()
        {
            return Show(new MainForm());
        }

        protected static T C<T>(Control root, string name) where T : Control
        {
            // Searches all descendants and takes the first match; a missing name throws
            // IndexOutOfRangeException.
            return (T)root.Controls.Find(name, true)[0];
        }

        protected static List<string> Items(MainForm form)
        {
            return C<ListBox>(form, "listBoxProtection").Items.Cast<string>().ToList();
        }

        protected static void Select(MainForm form, string name)
        {
            ListBox listBox = C<ListBox>(form, "listBoxProtection");
            // A name not in the list gives IndexOf -1, which clears the selection.
            listBox.SelectedIndex = listBox.Items.IndexOf(name);
        }

        // column values of the grid row whose first cell is text, or null
        protected static string[] Row(Form form, string text)
        {
            DataGridView grid = C<DataGridView>(form, "dataGridViewMaterial");
            foreach (DataGridViewRow row in grid.Rows)
            {
                if ((string)row.Cells[0].Value == text)
                {
                    // Null cells stay null so assertions can match blank columns directly.
                    return row.Cells.Cast<DataGridViewCell>().Select(c => c.Value == null ? null : c.Value.ToString()).ToArray();
                }
            }
            return null;
        }

        protected static List<string> FirstColumn(Form form)
        {
            DataGridView grid = C<DataGridView>(form, "dataGridViewMaterial");
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToList();
        }

        // saves the main window's table under name, as 編集... / 保存 does
        protected saveListData SaveList(MainForm main, string name)
        {
            System.Threading.Thread.Sleep(5); // keys are made of the time to the millisecond
            MaterialEditForm edit = Show(new MaterialEditForm { parent = main, isNew = true });
            C<ComboBox>(edit, "comboBoxSaveList").Text = name;
            C<Button>(edit, "buttonSave").PerformClick();
            edit.Close();
            // Single throws if the name is missing or was saved twice.
            return main.saveListDataList.Single(s => s.name == name);
        }

        protected static void EditCell(DataGridView grid, int column, int row, string text)
        {
            grid.CurrentCell = grid[column, row];
            // BeginEdit and EndEdit commit the text through the grid's own edit path, raising its
            // edit events as a keyboard edit would.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        protected static void WriteConfig(params string[] typeValuePairs)
        {
            // Reads arguments as type, value pairs; WriteConfig("性別", "男") writes <data><option
            // type="性別"><value>男</value></option></data>, and an odd count throws on the last
            // index.
            string xml = "<data>";
            for (int i = 0; i < typeValuePairs.Length; i += 2)
            {
                xml += "<option type=\"" + typeValuePairs[i] + "\"><value>" + typeValuePairs[i + 1] + "</value></option>";
            }
            File.WriteAllText("config.xml", xml + "</data>");
        }
    }
}
