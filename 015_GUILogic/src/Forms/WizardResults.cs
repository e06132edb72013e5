using System;
using System.Collections;
using System.Windows.Forms;
using CommonDataStructures;
using Quantification;
using SoftwarePatterns;

namespace GUILogic.Forms
{
    /// <summary>
    /// The results a wizard's logic calculates, as they come: one table row per result object
    /// that holds a table (its results' name, its selector values such as the ROI, then the
    /// table's entries by name).
    /// </summary>
    public class WizardResults : Form
    {
        private readonly QuantificationResultsCollection resultsCollection;
        private readonly ListView table = new ListView();
        private IObserver observer;

        public WizardResults(string title, QuantificationResultsCollection resultsCollectionVal)
        {
            resultsCollection = resultsCollectionVal;

            Text = title;
            ShowInTaskbar = false;
            Width = 600;
            Height = 300;

            table.Dock = DockStyle.Fill;
            table.View = View.Details;
            table.FullRowSelect = true;
            table.GridLines = true;
            Controls.Add(table);

            // The logic creates its result sets when it is made; a change of any of them, or of
            // one of their results, refills the table.
            observer = SubjectManager.CreateObserver("WizardResults");
            foreach (QuantificationResults results in resultsCollection.GetExistingQuantificationResults())
                observer.Register(results.SubjectEntry);
            observer.UpdateEvent += delegate { FillTable(); };
            FillTable();
        }

        private void FillTable()
        {
            table.BeginUpdate();
            table.Items.Clear();
            table.Columns.Clear();
            table.Columns.Add("Results", 100);
            table.Columns.Add("Selection", 100);
            Hashtable columnOfEntry = new Hashtable();
            foreach (QuantificationResults results in resultsCollection.GetExistingQuantificationResults())
            {
                foreach (ResultObject result in results.GetAllResultObjects())
                {
                    ITable values = result.Object as ITable;
                    if (values == null)
                        continue;

                    ArrayList selection = new ArrayList();
                    foreach (string selector in results.Selectors)
                    {
                        if (result.SelectorMap[selector] != null)
                            selection.Add(result.SelectorMap[selector].ToString());
                    }
                    ListViewItem row = new ListViewItem(results.Name);
                    row.SubItems.Add(string.Join(", ", (string[])selection.ToArray(typeof(string))));
                    for (int i = 0; i < values.Count; i++)
                    {
                        // Each entry name has one column, made when it first appears.
                        if (!columnOfEntry.Contains(values[i].Name))
                        {
                            columnOfEntry[values[i].Name] = table.Columns.Count;
                            table.Columns.Add(values[i].Name, 100);
                        }
                        int column = (int)columnOfEntry[values[i].Name];
                        while (row.SubItems.Count <= column)
                            row.SubItems.Add("");
                        row.SubItems[column].Text = values[i].ValueAsString;
                    }
                    table.Items.Add(row);
                }
            }
            table.EndUpdate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && observer != null)
            {
                observer.Dispose();
                observer = null;
            }
            base.Dispose(disposing);
        }
    }
}
