/*
 * Hosts an element browser grid beside a legend control and drives legend editing mostly by
 * closing itself and recording why in ExitCode, rather than by doing the work here. The
 * constructor that takes a UIApplication and a Legend links the legend back to this form, seeds
 * the legend's selected parameters from the browser when it has none, and then calls RefreshForm.
 * RefreshForm enables and relabels buttons depending on whether the legend's column and row blocks
 * hold any UIDs. The ShowDialog overload taking documents and elements initializes the browser
 * before the dialog opens. RefreshColumnsElements rebuilds the legend's columns inside a
 * SubTransaction on the active document.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using TalroRo.Revit.Extentions.Common.FormSettings;
using TalroRo.Revit.Extentions.Common.Interfaces;
using TalroRo.Revit.Extentions.Utilities;
using TalroRo.Utilities.AppDomainUtils;
using Autodesk.Revit.DB;
using TalroRo.ElementUtils;
using System.Collections.Generic;
using System.Windows.Forms;
using TalroRo.Revit.DynamicLegend.Interfaces;
using TalroRo.ElementExtentions;
using TalroRo.Revit.Extentions.Common.Controls;
using System.Linq;

namespace TalroRo.Revit.DynamicLegend
{
    internal partial class CreateLegendForm : Form, ILegendCaller, IBidBrowserForm, IF1Help
    {
        /// <summary>
        /// Records why the form closed beyond its DialogResult; this file assigns only AdjustView,
        /// PickColumns and PickRows, and Undefined is the field's default value of 0.
        /// </summary>
        internal enum ExitCodeEnum
        {
            Undefined = 0,
            AdjustView = 1,
            PickColumns = 10,
            PickRows = 15,
            RefreshData = 20,
        }

        /// <summary>
        /// Raised from the Shown handler, once the form has first been displayed.
        /// </summary>
        public event System.EventHandler FormAfterShown;
        public ExitCodeEnum ExitCode;

        UIApplication _uiApp;
        Document _dbDocument;
        public Legend Legend;
        public bool IsLoaded;
        /// <summary>
        /// RefreshForm resets this to false, and the first tree selection after that sets it to
        /// true; SetRowFilter passes it on.
        /// </summary>
        public bool ClearSelect;

        public CreateLegendForm()
        {
            InitializeComponent();

            // Width, localization and saved settings are applied only at run time, so the designer
            // can open the form without them.
            if (!this.DesignMode)
            {
                this.Width = 864;
                // Language packages "ru" and "de" get a width of 980; every other language keeps
                // 864.
                if (CurrentComponent.InstalledComponent.Package.Language == "ru" || CurrentComponent.InstalledComponent.Package.Language == "de")
                {
                    this.Width = 980;
                }
                // hide
                try
                {
                    // Any exception while hiding this button is swallowed, so construction still
                    // finishes.
                    this.elementBrowser.bidBrowser.buttonDrawTable.Visible = false;
                }
                catch { }

                this.HelpRequested += new HelpEventHandler(this.OpenHelp);
                Ac.Mui.Localization.SetControlsText(this);
                Ac.Mui.Localization.SetControlsText(this.elementBrowser.bidBrowser);
                // Settings are loaded here and again in the Load handler.
                FormSettingsManager.LoadFormData(this);
            }
        }
        private void CheckBoxUsePages_CheckedChanged(object sender, System.EventArgs e)
        {
            // Rebuilds button states and the row count from the current legend and grid.
            this.RefreshForm();
        }
        public CreateLegendForm(UIApplication uiApp, Legend legend) : this()
        {
            Legend = legend;
            // Lets the legend call back into this form, which implements ILegendCaller.
            Legend.Caller = this;
            _uiApp = uiApp;
            // Needs an active UI document; this document is later used for the SubTransaction and
            // Regenerate.
            _dbDocument = _uiApp.ActiveUIDocument.Document;

            this.elementBrowser.Init(ElementInfoControlerDl.ParametersFileName);

            // Seeding happens only when the list is null, so an existing list, even an empty one,
            // is kept; a new list is filled with the browser's items.
            if (Legend.DynamicLegend.SelectedParameters == null)
            {
                List<ParameterInfo> selectedParametersInfoList = this.elementBrowser.GetSelectedParametersInfoList();
                Legend.DynamicLegend.SelectedParameters = new List<ParameterInfo>();
                foreach(var p in selectedParametersInfoList)
                {
                    Legend.DynamicLegend.SelectedParameters.Add(p);
                }
            }

            // Must come after Legend is set, because RefreshForm reads Legend.DynamicLegend.
            this.legendControl.Init(this);
            this.RefreshForm();
        }

        /// <summary>
        /// Whether UIDs are present switches each pick button between picking and destroying,
        /// marked by the Destroy tag; Pick Rows is enabled only while columns exist.
        /// </summary>
        public void RefreshForm()
        {
            this.legendControl.buttonPickRows.Enabled = false;

            if (Legend.DynamicLegend.ColumnsBlock.UIDs.Count > 0)
            {
                this.legendControl.buttonPickColumns.Tag = GlobalConstantsDL.Destroy;
                this.legendControl.buttonPickColumns.Text = Ac.Mui.Localization.GetString("LegendControl_DestroyColumns");
                this.legendControl.buttonPickRows.Enabled = true;
            }
            else
            {
                this.legendControl.buttonPickColumns.Tag = null;
                this.legendControl.buttonPickColumns.Text = Ac.Mui.Localization.GetString("LegendControl_buttonPickColumns");
            }

            if (Legend.DynamicLegend.RowsBlock.UIDs.Count > 0)
            {
                this.legendControl.buttonPickRows.Tag = GlobalConstantsDL.Destroy;
                this.legendControl.buttonPickRows.Text = Ac.Mui.Localization.GetString("LegendControl_DestroyRows");

                // While a rows block exists, the totals, numbering, grouping and generic buttons
                // are locked.
                this.legendControl.checkBoxAddGrandTotals.Enabled = false;
                this.legendControl.checkBoxAddRowNumber.Enabled = false;
                this.elementBrowser.bidBrowser.GenericButton1.Enabled = false;

                this.elementBrowser.bidBrowser.buttonConfigureGrouping.Enabled = false;
                this.elementBrowser.ButtonConfigureGroupingEnabled = false;

                this.elementBrowser.bidBrowser.btGeneric.Enabled = false;
            }
            else
            {
                this.legendControl.buttonPickRows.Tag = null;
                this.legendControl.buttonPickRows.Text = Ac.Mui.Localization.GetString("LegendControl_buttonPickRows");
                this.legendControl.checkBoxAddGrandTotals.Enabled = true;
                this.legendControl.checkBoxAddRowNumber.Enabled = true;
                this.elementBrowser.bidBrowser.GenericButton1.Enabled = true;

                this.elementBrowser.bidBrowser.buttonConfigureGrouping.Enabled = true;
                this.elementBrowser.ButtonConfigureGroupingEnabled = true;

                this.elementBrowser.bidBrowser.btGeneric.Enabled = true;
            }

            this.SetNumberOfRows();

            // This runs after the row branches so that Partial extraction keeps GenericButton1
            // disabled even when there are no rows.
            if (Legend.DataExtraction == Legend.DataExtractionType.Partial)
            {
                this.elementBrowser.bidBrowser.GenericButton1.Enabled = false;
            }

            this.ClearSelect = false;

            // The handler removes itself on its first call, so only the first tree selection after
            // a refresh sets ClearSelect.
            this.elementBrowser.bidBrowser.TreeAfterSelect += new System.EventHandler(this.bidBrowser_TreeAfterSelect);

        }
        private void bidBrowser_TreeAfterSelect(object sender, System.EventArgs args)
        {
            this.elementBrowser.bidBrowser.TreeAfterSelect -= new System.EventHandler(this.bidBrowser_TreeAfterSelect);

            this.ClearSelect = true;
        }
        public System.Windows.Forms.DialogResult ShowDialog(bool refreshForm)
        {
            // Button states are refreshed before the modal dialog opens.
            if (refreshForm)
            {
                this.RefreshForm();
            }
            return this.ShowDialog();
        }

        public System.Windows.Forms.DialogResult ShowDialog(List<Document> allDocuments, List<ElementInfoCS> elements, HashSet<ElementInfoCS> selectedElements)
        {
            // If the browser cannot be initialized, the dialog is never shown and Cancel is
            // returned.
            if (!elementBrowser.Init(_uiApp, allDocuments, elements, selectedElements, this))
            {
                return DialogResult.Cancel;
            }

            try
            {
                this.legendControl.textBoxRowsPerPage.Text = Legend.DynamicLegend.RowsPerPage.ToString();
                this.legendControl.SetPageCount();

            }
            catch
            {
                // When reading rows per page or counting pages throws, the text box falls back to
                // "0".
                this.legendControl.textBoxRowsPerPage.Text = "0";
            }

            Ac.Mui.Localization.SetControlsText(this);
            IsLoaded = true;
            return this.ShowDialog();
        }

        void btOK_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        void btCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void buttonAdjustView_Click(object sender, System.EventArgs e)
        {
            // Adjust View also returns Cancel, so only ExitCode tells it apart from a plain
            // cancel.
            this.DialogResult = DialogResult.Cancel;
            this.ExitCode = ExitCodeEnum.AdjustView;
            this.Close();
        }

        public DataGridView GetDataGridView()
        {
            return this.elementBrowser.bidBrowser.dataGridView;
        }


        internal void ButtonPickColumns_Click()
        {
            List<DataGridViewColumn> columns = Legend.GetColumns(this.elementBrowser.bidBrowser.dataGridView);
            // A null column list or more than 200 columns shows a message and leaves the form
            // open; for example, 201 columns is refused and 200 is accepted.
            if (columns != null && columns.Count <= 200)
            {   
                // The browser's parameter selection is stored on the legend before the form closes
                // for column picking.
                this.Legend.DynamicLegend.SelectedParameters = this.elementBrowser.LoadSelectedParameters();

                this.ExitCode = ExitCodeEnum.PickColumns;
                this.Close();
                return;
            }
            MessageBox.Show(Ac.Mui.Localization.GetString("messageNoMoreThan200Parameters"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        internal void ButtonPickRows_Click()
        {
            if (legendControl != null)
            {
                int rowsPerPage = this.Legend.DynamicLegend.RowsPerPage;
                // The check applies only when the grid has at least 200 rows; rows per page must
                // then be from 1 to 199. For example, 250 rows with 50 per page closes with
                // PickRows, while 0 per page shows the message.
                if (this.elementBrowser.bidBrowser.dataGridView.RowCount > (200 - 1))
                {
                    if (rowsPerPage == 0 || rowsPerPage >(200 - 1))
                    {
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageNoMoreThan200RowsPerPage"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
            }

            this.ExitCode = ExitCodeEnum.PickRows;
            this.Close();
        }

        public void SetNumberOfRows()
        {
            // Shows the grid's row count and recalculates the page count from it.
            this.legendControl.labelNumberOfRowsValue.Text = this.elementBrowser.bidBrowser.dataGridView.RowCount.ToString();
            this.legendControl.SetPageCount();
        }

        public void RefreshColumnsElements(List<ParameterInfo> selectedParametersInfoList)
        {
            // A null argument keeps the current selected parameters.
            if (selectedParametersInfoList != null)
            {
                this.Legend.DynamicLegend.SelectedParameters = selectedParametersInfoList;
            }
            // With no selected column UID, or if the SubTransaction fails to start, only the form
            // is refreshed and the document is left unchanged.
            if (Legend.DynamicLegend.Columns.SelectedUID == null)
            {
                this.RefreshForm();
                return;
            }
            SubTransaction subTrans = new SubTransaction(_dbDocument);
            if (subTrans.Start() != TransactionStatus.Started)
            {
                this.RefreshForm();
                return;
            }

            // Existing column elements are deleted before the columns are regenerated from the
            // grid, so the old ones are not left in place.
            Legend.DynamicLegend.ColumnsBlock.DeleteElements(_dbDocument, Legend.DynamicLegend.StartBlock, Legend.DynamicLegend.Columns, false);

            Legend.SetLegendBlockSelectedElements();
            Legend.RegenerateCollumns(this.GetDataGridView());

            ElementInfoControlerDl elementInfoControlerDl = new ElementInfoControlerDl();

            TalroRo.Revit.Extentions.Common.Controls.DataSerializations.ElementFilter mainElementFilter;
            TalroRo.Revit.Extentions.Common.Controls.DataSerializations.ElementFilterSelected elementFilterSelected;
            // GroupFields comes from the selected part of a filter read through a new controller.
            elementInfoControlerDl.GetFilter(out mainElementFilter, out elementFilterSelected);
            Legend.DynamicLegend.GroupFields = elementFilterSelected.Fields;

            this.RefreshForm();
            // Regenerate runs after the commit so the document reflects the rebuilt columns.
            subTrans.Commit();
            _dbDocument.Regenerate();
        }
        public void SetRowFilter(TreeNode node)
        {
            // ClearSelect tells the shared utility whether a tree selection has happened since the
            // last refresh.
            TalroRo.Revit.Extentions.Utilities.Utilities.SetRowFilter(this.elementBrowser, node, ClearSelect);
        }

        private void SetRowFilter(TreeNode node, ref List<BidBrowserTreeViewTag> fields)
        {
            // Walks from the node up toward the root, adding each node's tag in order from the
            // leaf upward; the root's tag is never added, and a tag of another type is added as
            // null.
            if (node.Parent != null)
            { 
                fields.Add(node.Tag as BidBrowserTreeViewTag);
                this.SetRowFilter(node.Parent, ref fields);
            }
        
        }

        private void FormCreateLegend_Shown(object sender, System.EventArgs e)
        {
            if (this.FormAfterShown != null)
            {
                // Forwards the Shown event to any FormAfterShown subscribers, passing along the
                // same sender.
                this.FormAfterShown(sender, e);
            }
        }

        private void FormCreateLegend_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves the form's settings on close so the next Load can restore them.
            FormSettingsManager.SaveFormData(this);
        }
        private void FormCreateLegend_Load(object sender, System.EventArgs e)
        {
            FormSettingsManager.LoadFormData(this);
        }

        public void OpenHelp(object sender, HelpEventArgs hlpevent)
        {
            // Handles F1 through the HelpRequested subscription made in the constructor.
            ConfigAppDomain.ShowHelp();
        }
    }
}
