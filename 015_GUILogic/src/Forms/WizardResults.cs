using System;
using System.Collections;
using System.Windows.Forms;
using CommonDataStructures;
using Quantification;
using SoftwarePatterns;

namespace GUILogic.Forms
{
    /// <summary>
    /// The results a wizard's logic calculates, as they come, one pane below the other: tables
    /// (one row per result object that holds a table: its results' name, its selector values such
    /// as the ROI, then the table's entries by name) and the quantification charts of the graphs.
    /// Disposing the window disposes what was handed to it with its charts (their calculator or
    /// chart entries).
    /// </summary>
    public class WizardResults : Form
    {
        private readonly TableLayoutPanel panes = new TableLayoutPanel();
        private readonly ArrayList owned = new ArrayList();

        public WizardResults(string title)
        {
            Text = title;
            ShowInTaskbar = false;
            Width = 600;
            Height = 0;

            panes.Dock = DockStyle.Fill;
            panes.ColumnCount = 1;
            panes.RowCount = 0;
            Controls.Add(panes);
        }

        private void AddPane(Control pane, int height)
        {
            pane.Dock = DockStyle.Fill;
            panes.RowCount++;
            panes.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            panes.Controls.Add(pane, 0, panes.RowCount - 1);
            Height += height;
        }

        /// <summary>
        /// A table of the results of the collection. The logic creates its result sets when it is
        /// made; a change of any of them, or of one of their results, refills the table.
        /// </summary>
        public void AddTable(QuantificationResultsCollection resultsCollection)
        {
            ListView table = new ListView();
            table.View = View.Details;
            table.FullRowSelect = true;
            table.GridLines = true;
            AddPane(table, 200);

            IObserver observer = SubjectManager.CreateObserver("WizardResults");
            foreach (QuantificationResults results in resultsCollection.GetExistingQuantificationResults())
                observer.Register(results.SubjectEntry);
            observer.UpdateEvent += delegate { FillTable(table, resultsCollection); };
            owned.Add(observer);
            FillTable(table, resultsCollection);
        }

        private static void FillTable(ListView table, QuantificationResultsCollection resultsCollection)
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

        /// <summary>
        /// The quantification charts of the collection's graphs. The graphs of the main results,
        /// filed by ROI and channel, are shown for every ROI and channel they have (one chart per
        /// channel); those of the other results each get their chart. The charts are coupled: they
        /// share one x axis, and their menu's Export All saves them as one picture. calculator, if
        /// given, is disposed after the charts.
        /// </summary>
        public void AddCharts(ChartSubjectEntries chartEntries, QuantificationResultsCollection resultsCollection, IDisposable calculator)
        {
            QuantificationResults main = resultsCollection.GetResults(resultsCollection.MainQuantResultID);
            IObserver observer = SubjectManager.CreateObserver("WizardResultsSelection");
            observer.Register(main.SubjectEntry);
            observer.UpdateEvent += delegate { SelectAll(chartEntries, main); };
            SelectAll(chartEntries, main);

            QuantificationChartContainer charts = new QuantificationChartContainer(chartEntries, resultsCollection, true);
            AddPane(charts, 300);
            owned.Add(observer);
            owned.Add(charts);
            if (calculator != null)
                owned.Add(calculator);
        }

        /// <summary>
        /// Selects every ROI and channel the results have; the entries are set only when that
        /// changes.
        /// </summary>
        private static void SelectAll(ChartSubjectEntries chartEntries, QuantificationResults main)
        {
            SelectAll(chartEntries.ROISelection, "ROIs", main);
            SelectAll(chartEntries.ChannelSelection, "Channels", main);
        }

        private static void SelectAll(ITSubjectEntry<ArrayList> selection, string selector, QuantificationResults main)
        {
            ArrayList names = main.Selectors.Contains(selector) ? main.GetSelectorPossibilities(selector) : new ArrayList();
            ArrayList current = selection.Value;
            bool bSame = current.Count == names.Count;
            for (int i = 0; bSame && i < names.Count; i++)
                bSame = ((ROIChannelInfo)current[i]).name == names[i].ToString();
            if (bSame)
                return;

            ArrayList infos = new ArrayList();
            foreach (object name in names)
            {
                ROIChannelInfo info = new ROIChannelInfo();
                info.SelectorName = selector;
                info.name = name.ToString();
                info.Text = name.ToString();
                info.Selected = true;
                infos.Add(info);
            }
            selection.Value = infos;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Observers and charts first, then the calculators whose results they show.
                foreach (IDisposable each in owned)
                    each.Dispose();
                owned.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
