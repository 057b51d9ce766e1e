/*
 * A WinForms panel that edits one dynamic legend through its owning form: the category and element
 * type of the start block, the legend component view, the row-number and grand-total flags and
 * rows per page, and it shows the page count. Init links the control to the form and its Legend,
 * fills the combos and sets them from the current start block. Handlers check the form's IsLoaded
 * flag so that only user edits reach the model. Type and view changes go through
 * SetSelectedLegendElements, which rewrites every start-block component and detail item inside one
 * sub-transaction. Pick and delete for rows and columns are passed to the form.
 */
using Ac.Mui;
using Autodesk.Revit.DB;
using TalroRo.ElementExtentions;
using TalroRo.Revit.DynamicLegend.Serialization;
using TalroRo.ElementUtils;
using TalroRo.Utilities.Extensions.ElementIdExtensions;
using TalroRo.Revit.Extentions.Common.Controls;
using TalroRo.LoggingUtility.ExceptionHandlingForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace TalroRo.Revit.DynamicLegend
{
    internal class LegendControl : UserControl
    {
        /// <summary>
        /// The owning form, set only in Init. It stays null until then, so a handler that fires
        /// earlier throws a NullReferenceException.
        /// </summary>
        CreateLegendForm _form;

        /// <summary>
        /// Taken from _form.Legend in Init. Every model read and write in this control goes through
        /// it.
        /// </summary>
        internal Legend _legend;

        public LegendControl()
        {
            // Builds the controls and wires their handlers. It runs before localization so that
            // the controls exist when their texts are replaced.
            InitializeComponent();
            if(!DesignMode)
            	Localization.SetControlsText(this);
        }
    
        void buttonPickColumns_Click(object sender, EventArgs e)
        {
            // A null Tag starts picking; the Destroy tag deletes the columns instead. Any other
            // tag does nothing.
            if (buttonPickColumns.Tag == null)
            {
                // Picking is left entirely to the form. The button's Tag is read here but never
                // set anywhere in this class.
                _form.ButtonPickColumns_Click();
            }
            else if (buttonPickColumns.Tag.ToString() == GlobalConstantsDL.Destroy)
            {
                // Columns are deleted before the form refreshes, so the refreshed form no longer
                // shows them.
                _legend.DeleteColumns();
                _form.RefreshForm();
            }
        }
   
        /// <summary>
        /// A null Tag starts picking; the Destroy tag deletes the rows instead. Any other tag does
        /// nothing.
        /// </summary>
        public void buttonPickRows_Click(object sender, EventArgs e)
        {
            if (this.buttonPickRows.Tag == null)
            {
                _form.ButtonPickRows_Click();
            }
            else if (buttonPickRows.Tag.ToString() == GlobalConstantsDL.Destroy)
            {
                _legend.DeleteRows();
                _form.RefreshForm();
            }
        }

        /// <summary>
        /// Must run before any handler, since they all use _form. The category source is bound
        /// before a category is selected, and the element types are loaded after it, so the type
        /// list matches the selected category. Each step has its own try so that one failure
        /// doesn't skip the rest.
        /// </summary>
        public void Init(CreateLegendForm form)
        {
            _form = form;
            _legend = _form.Legend;
            // The element browser's generic button is reused as the category selector. Each call
            // to Init adds the handler again, so calling Init twice on the same form runs
            // buttonSelectCategory_Click twice per click.
            _form.elementBrowser.bidBrowser.btGeneric.Text = Localization.GetString("LegendControl_buttonSelectCategory");
            _form.elementBrowser.bidBrowser.btGeneric.Visible = true;
            _form.elementBrowser.bidBrowser.btGeneric.Click += buttonSelectCategory_Click;
            SetCategoriesDataSource();

            // SetSelectedLegendElements unboxes this combo's SelectedValue with (int), so the
            // "Value" member must hold int values.
            this.comboBoxLegenComponentViews.DataSource = Legend.GetLegenComponentViews();
            this.comboBoxLegenComponentViews.ValueMember = "Value";
            this.comboBoxLegenComponentViews.DisplayMember = "Name";

            // componentType stays null when there are no categories, the start block is empty or
            // the read fails. In those cases the type-matching step below is skipped.
            Element componentType = null;
            try
            {
                // With no categories the start block isn't read at all, and the combos keep
                // whatever their bindings selected.
                if (_legend.DynamicLegend.Categories != null)
                {
                    List<Element> startBlockElements = _legend.DynamicLegend.GetLegendComponents(_legend.DynamicLegend.StartBlock);
                    try
                    {
                        // With an empty start block the block settings are disabled and the first
                        // category is selected.
                        if (startBlockElements.Count == 0)
                        {
                            groupBoxLegendBlockData.Enabled = false;
                            // On an empty category list, setting index 0 throws
                            // ArgumentOutOfRangeException, and the empty catch below swallows it.
                            comboBoxCategories.SelectedIndex = 0;
                        }
                        else
                        {
                            groupBoxLegendBlockData.Enabled = true;
                            componentType = startBlockElements[0].GetParameterValueAsElement(BuiltInParameter.LEGEND_COMPONENT);
                            // The value is matched against the "Id" value member. The
                            // SelectedIndexChanged event this raises writes to the model only if
                            // _form.IsLoaded is already true.
                            comboBoxCategories.SelectedValue = componentType.Category.Id.IntOrLong();
                        }
                    }
                    catch { }
                    try
                    {
                        // With several components the view combo is disabled, because one view
                        // can't stand for all of them.
                        if (startBlockElements.Count > 1)
                        {
                            comboBoxLegenComponentViews.Enabled = false;
                        }
                        else if(startBlockElements.Count == 1)
                        {
                            // The parameter value is unboxed as int. A value of any other type
                            // throws, and the combo keeps its bound default.
                            comboBoxLegenComponentViews.SelectedValue = (int)startBlockElements[0].GetParameterValue(BuiltInParameter.LEGEND_COMPONENT_VIEW);
                        }
                    }
                    catch { }
                }
            }
            catch { }

            GetFamilySymbols();

            try
            {
                if (componentType!=null)
                {
                    // The type is matched by name in the "Name" column. The first match wins, and
                    // with no match the current selection stays.
                    string typeName = componentType.GetParameterValue(BuiltInParameter.SYMBOL_NAME_PARAM).ToString();
                    for (int i = 0; i < comboBoxElementTypes.Items.Count; i++)
                    {
                        DataRowView row = comboBoxElementTypes.Items[i] as DataRowView;
                        if (row["Name"].ToString() == typeName)
                        {
                            comboBoxElementTypes.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            catch
            {

            }

            try
            {
                // Each flag is read in its own try, so a failure reading AddRowNumber doesn't stop
                // AddGrandTotals from loading.
                checkBoxAddRowNumber.Checked = _legend.DynamicLegend.AddRowNumber;
            }
            catch
            { }
            try
            {
                checkBoxAddGrandTotals.Checked = _legend.DynamicLegend.AddGrandTotals;
            }
            catch
            { }
        }

        public void SetCategoriesDataSource()
        {
            // A null table leaves the combo with its previous data source, or with none on the
            // first call.
            DataTable dataTable = _legend.GetCategories();
            if (dataTable != null)
            {
                // The combo binds through the table's DefaultView, so the list is shown sorted by
                // name.
                dataTable.DefaultView.Sort = "Name";
                this.comboBoxCategories.DataSource = dataTable;
                this.comboBoxCategories.ValueMember = "Id";
                this.comboBoxCategories.DisplayMember = "Name";
            }
        }

        /// <summary>
        /// Loads the element types of the selected category into the type combo. Any failure is
        /// swallowed, and the previous list stays.
        /// </summary>
        void GetFamilySymbols()
        {
            try
            {
                if (comboBoxCategories != null && comboBoxCategories.SelectedValue != null)
                {
                    // SelectedValue is unboxed as long. If the "Id" column holds anything else,
                    // the cast throws, and the list is not reloaded.
                    DataTable dataTable = _legend.GetElementTypesData((long)comboBoxCategories.SelectedValue);
                    this.comboBoxElementTypes.DataSource = dataTable.DefaultView;
                    this.comboBoxElementTypes.DisplayMember = "Name";
                    // SetSelectedLegendElements reads SelectedValue as an ElementType, so this
                    // column must hold ElementType objects for a type change to apply.
                    this.comboBoxElementTypes.ValueMember = "AGAElementHid";
                }
            }
            catch
            {
            }
        }

        void comboBoxCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            // IsLoaded is false while the form is being filled or rebound. Without this check,
            // setting the data sources and selections would write to the model.
            if (_form.IsLoaded)
            {
                SetSelectedLegendElements();
                // Rebinding the type list here can raise the type combo's SelectedIndexChanged.
                // That in turn applies the newly selected type through SetSelectedLegendElements.
                GetFamilySymbols();
            }
        }

        /// <summary>
        /// The component-view combo is wired to this handler as well, so changing the view also
        /// reapplies the element type.
        /// </summary>
        void comboBoxElementTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_form.IsLoaded)
            {
                SetSelectedLegendElements();
            }
        }

        /// <summary>
        /// Applies the selected element type to every component of the start block inside one
        /// sub-transaction, then regenerates the view. A failed change is rolled back when the
        /// sub-transaction is disposed, and its error is shown.
        /// </summary>
        void SetSelectedLegendElements()
        {
            try
            {
                using SubTransaction subTransaction = new SubTransaction(_legend.DbDocument);
                subTransaction.Start();

                // If the selected value isn't an ElementType this is null, and the first use of
                // familySymbol.Id throws. The catch then shows the error.
                ElementType familySymbol = this.comboBoxElementTypes.SelectedValue as ElementType;

                List<Element> startBlockElements = _legend.DynamicLegend.GetLegendComponents(_legend.DynamicLegend.StartBlock);

                // Detail items come from the same start block as the components. Below, they
                // receive the parameters of the chosen type.
                List<Element> items = _legend.GetDetailItems(_legend.DynamicLegend.StartBlock);

                foreach (Element startBlockElement in startBlockElements)
                {
                    // The view is read before the component is changed and written back
                    // afterwards, so each component keeps its own view. 0 is the default when the
                    // value can't be read, and it is not written back.
                    int componentView = startBlockElement.GetParameterValueAsInteger(BuiltInParameter.LEGEND_COMPONENT_VIEW, 0);
                    // LEGEND_COMPONENT takes the type's id, which switches the component to that
                    // type.
                    startBlockElement.SetParameterValue(BuiltInParameter.LEGEND_COMPONENT, familySymbol.Id);
                    if (componentView != 0)
                    {
                        startBlockElement.SetParameterValue(BuiltInParameter.LEGEND_COMPONENT_VIEW, componentView);
                    }
                }

                // Only a single component takes the view chosen in the combo. With several, each
                // keeps its own, which is why Init disables the combo in that case.
                if (startBlockElements.Count == 1)
                {
                    // The cast requires a boxed int. If nothing is selected in the view combo,
                    // SelectedValue is null, the unboxing throws, and the catch reports it.
                    startBlockElements[0].SetParameterValue(BuiltInParameter.LEGEND_COMPONENT_VIEW, (int)this.comboBoxLegenComponentViews.SelectedValue);
                }

                foreach (Element item in items)
                {
                    // Every parameter of the chosen type is copied onto each detail item, so the
                    // items reflect that type's values.
                    ParameterUtilsAc.CopyAllInstanceOrTypeParameters(familySymbol, item);
                }

                _legend.RegenerateView(subTransaction);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Show(ex);
            }
        }

        void buttonSelectCategory_Click(object sender, EventArgs e)
        {
            // Keeps the handlers from firing while the categories are rebound below. It is set
            // back after the dialog whether or not it was confirmed.
            _form.IsLoaded = false;
            // The table bound by SetCategoriesDataSource.
            DataTable dt = this.comboBoxCategories.DataSource as DataTable;
            // The dialog gets a copy, so its changes don't touch the table bound to the combo.
            using SelectCategoryDL selectCategory = new SelectCategoryDL(_legend.DbDocument, dt.Copy(), true);
            // ShowDialog blocks until the dialog closes, so IsLoaded stays false for as long as
            // the dialog is open.
            selectCategory.ShowDialog();
            if (selectCategory.DialogResult == DialogResult.OK)
            {
                // The chosen categories replace the previous ones rather than being added to them.
                _legend.DynamicLegend.Categories = new List<CategoryDL>();
                // Each selected category is added through AddCategory to the freshly emptied list.
                foreach (Category cat in selectCategory.GetSelectedCategories().Values)
                {
                    _legend.DynamicLegend.AddCategory(cat);
                }
                // Categories are rebound from _legend after the list is replaced. GetFamilySymbols
                // then loads the types of whichever category the rebound combo selects. Because
                // IsLoaded is still false, neither step writes to the model.
                SetCategoriesDataSource();
                GetFamilySymbols();

                List<ElementInfoCS> items = selectCategory.GetSelectedCategoriesElements();

                // The browser is refilled with the elements of the chosen categories. The second
                // argument is passed as null.
                _form.elementBrowser.InitData(items, null);
            }
            // It is set to true even if it was false before the click.
            _form.IsLoaded = true;
        }


        void textBoxRowsPerPage_TextChanged(object sender, EventArgs e)
        {
            if (_form.IsLoaded)
            {
                // The raw text is passed on, and SetRowsPerPage does any parsing.
                _legend.DynamicLegend.SetRowsPerPage(textBoxRowsPerPage.Text);
                // This runs on every keystroke, so the form's row figures follow each edit of the
                // text.
                _form.SetNumberOfRows();
            }
        }

        /// <summary>
        /// Shows the page count and sets whether rows per page can be edited. If there is no page
        /// data or the read fails, both the label and the text box keep their previous state.
        /// </summary>
        public void SetPageCount()
        {
            try
            {
                Legend.LegendPagesDataExtractionType dataExtractionType = Legend.LegendPagesDataExtractionType.Undefined;
             
                // The ref argument comes back telling how the pages were built, and that decides
                // whether the text box is enabled.
                Legend.LegendPagesData legendPagesData = _legend.GetPagesData(ref dataExtractionType);
                if (legendPagesData != null)
                {
                    labelNumberOfPagesValue.Text = legendPagesData.Pages.Count.ToString();
                    // When pages come from a parameter list, rows per page can't be set by hand.
                    if (dataExtractionType == Legend.LegendPagesDataExtractionType.ParameterList)
                    {
                        this.textBoxRowsPerPage.Enabled = false;
                    }
                    else
                    {
                        textBoxRowsPerPage.Enabled = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the same page data as SetPageCount, but without touching any control.
        /// </summary>
        public int GetPageCount()
        {
            try
            {
                Legend.LegendPagesDataExtractionType dataExtractionType = Legend.LegendPagesDataExtractionType.Undefined;
                Legend.LegendPagesData legendPagesData = _legend.GetPagesData(ref dataExtractionType);
                if (legendPagesData != null)
                {
                    return legendPagesData.Pages.Count;
                }
            }
            catch
            {

            }
            // Returns 1 when no page data is available or reading it fails.
            return 1;
        }

        void checkBoxAddRowNumber_CheckedChanged(object sender, EventArgs e)
        {
            if (_form.IsLoaded)
            {
                _legend.DynamicLegend.AddRowNumber = checkBoxAddRowNumber.Checked;
                // The flag is stored before the refresh, so the form rebuilds its column elements
                // with the new value.
                _form.RefreshColumnsElements(null);
            }
        }

        void checkBoxAddGrandTotals_CheckedChanged(object sender, EventArgs e)
        {
            if (_form.IsLoaded)
            {
                _legend.DynamicLegend.AddGrandTotals = checkBoxAddGrandTotals.Checked;
                // The flag is stored before the refresh, as in
                // checkBoxAddRowNumber_CheckedChanged.
                _form.RefreshColumnsElements(null);
            }
        }

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, if there is one, before the base control disposes
            // its children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the panels while the children are added and resumed at the end,
        /// so positions are computed once. The category and type combos are DropDownList, so only
        /// listed values can be selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonPickColumns = new System.Windows.Forms.Button();
            this.buttonPickRows = new System.Windows.Forms.Button();
            this.comboBoxCategories = new System.Windows.Forms.ComboBox();
            this.labelCategory = new System.Windows.Forms.Label();
            this.comboBoxElementTypes = new System.Windows.Forms.ComboBox();
            this.labelElementTypes = new System.Windows.Forms.Label();
            this.comboBoxLegenComponentViews = new System.Windows.Forms.ComboBox();
            this.labelLegenComponentViews = new System.Windows.Forms.Label();
            this.checkBoxAddRowNumber = new System.Windows.Forms.CheckBox();
            this.checkBoxAddGrandTotals = new System.Windows.Forms.CheckBox();
            this.groupBoxLegendBlockData = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxLegendPageData = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxRowsPerPage = new System.Windows.Forms.TextBox();
            this.labelNumberOfPagesValue = new System.Windows.Forms.Label();
            this.labelNumberOfRows = new System.Windows.Forms.Label();
            this.labelNumberOfRowsValue = new System.Windows.Forms.Label();
            this.labelNumberOfPages = new System.Windows.Forms.Label();
            this.labelRowsPerPage = new System.Windows.Forms.Label();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxLegendBlockData.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBoxLegendPageData.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPickColumns
            // 
            this.buttonPickColumns.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonPickColumns.Location = new System.Drawing.Point(3, 332);
            this.buttonPickColumns.MinimumSize = new System.Drawing.Size(80, 0);
            this.buttonPickColumns.Name = "buttonPickColumns";
            this.buttonPickColumns.Size = new System.Drawing.Size(170, 23);
            this.buttonPickColumns.TabIndex = 100;
            this.buttonPickColumns.Text = "Pick Columns";
            this.buttonPickColumns.UseVisualStyleBackColor = true;
            this.buttonPickColumns.Click += new System.EventHandler(this.buttonPickColumns_Click);
            // 
            // buttonPickRows
            // 
            this.buttonPickRows.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonPickRows.Location = new System.Drawing.Point(3, 361);
            this.buttonPickRows.MinimumSize = new System.Drawing.Size(80, 0);
            this.buttonPickRows.Name = "buttonPickRows";
            this.buttonPickRows.Size = new System.Drawing.Size(170, 23);
            this.buttonPickRows.TabIndex = 200;
            this.buttonPickRows.Text = "Pick Rows";
            this.buttonPickRows.UseVisualStyleBackColor = true;
            this.buttonPickRows.Click += new System.EventHandler(this.buttonPickRows_Click);
            // 
            // comboBoxCategories
            // 
            this.comboBoxCategories.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxCategories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCategories.FormattingEnabled = true;
            this.comboBoxCategories.Location = new System.Drawing.Point(3, 16);
            this.comboBoxCategories.Name = "comboBoxCategories";
            this.comboBoxCategories.Size = new System.Drawing.Size(170, 21);
            this.comboBoxCategories.TabIndex = 201;
            this.comboBoxCategories.SelectedIndexChanged += new System.EventHandler(this.comboBoxCategories_SelectedIndexChanged);
            // 
            // labelCategory
            // 
            this.labelCategory.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCategory.AutoSize = true;
            this.labelCategory.Location = new System.Drawing.Point(3, 0);
            this.labelCategory.Name = "labelCategory";
            this.labelCategory.Size = new System.Drawing.Size(49, 13);
            this.labelCategory.TabIndex = 202;
            this.labelCategory.Text = "Category";
            // 
            // comboBoxElementTypes
            // 
            this.comboBoxElementTypes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxElementTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxElementTypes.FormattingEnabled = true;
            this.comboBoxElementTypes.Location = new System.Drawing.Point(3, 64);
            this.comboBoxElementTypes.Name = "comboBoxElementTypes";
            this.comboBoxElementTypes.Size = new System.Drawing.Size(170, 21);
            this.comboBoxElementTypes.TabIndex = 201;
            this.comboBoxElementTypes.SelectedIndexChanged += new System.EventHandler(this.comboBoxElementTypes_SelectedIndexChanged);
            // 
            // labelElementTypes
            // 
            this.labelElementTypes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelElementTypes.AutoSize = true;
            this.labelElementTypes.Location = new System.Drawing.Point(3, 48);
            this.labelElementTypes.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.labelElementTypes.Name = "labelElementTypes";
            this.labelElementTypes.Size = new System.Drawing.Size(77, 13);
            this.labelElementTypes.TabIndex = 202;
            this.labelElementTypes.Text = "Element Types";
            // 
            // comboBoxLegenComponentViews
            // 
            this.comboBoxLegenComponentViews.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxLegenComponentViews.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLegenComponentViews.FormattingEnabled = true;
            this.comboBoxLegenComponentViews.Location = new System.Drawing.Point(3, 112);
            this.comboBoxLegenComponentViews.Name = "comboBoxLegenComponentViews";
            this.comboBoxLegenComponentViews.Size = new System.Drawing.Size(170, 21);
            this.comboBoxLegenComponentViews.TabIndex = 201;
            this.comboBoxLegenComponentViews.SelectedIndexChanged += new System.EventHandler(this.comboBoxElementTypes_SelectedIndexChanged);
            // 
            // labelLegenComponentViews
            // 
            this.labelLegenComponentViews.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLegenComponentViews.AutoSize = true;
            this.labelLegenComponentViews.Location = new System.Drawing.Point(3, 96);
            this.labelLegenComponentViews.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.labelLegenComponentViews.Name = "labelLegenComponentViews";
            this.labelLegenComponentViews.Size = new System.Drawing.Size(125, 13);
            this.labelLegenComponentViews.TabIndex = 202;
            this.labelLegenComponentViews.Text = "Legen Component Views";
            // 
            // checkBoxAddRowNumber
            // 
            this.checkBoxAddRowNumber.AutoSize = true;
            this.checkBoxAddRowNumber.Location = new System.Drawing.Point(3, 181);
            this.checkBoxAddRowNumber.Name = "checkBoxAddRowNumber";
            this.checkBoxAddRowNumber.Size = new System.Drawing.Size(110, 17);
            this.checkBoxAddRowNumber.TabIndex = 204;
            this.checkBoxAddRowNumber.Text = "Add Row Number";
            this.checkBoxAddRowNumber.UseVisualStyleBackColor = true;
            this.checkBoxAddRowNumber.CheckedChanged += new System.EventHandler(this.checkBoxAddRowNumber_CheckedChanged);
            // 
            // checkBoxAddGrandTotals
            // 
            this.checkBoxAddGrandTotals.AutoSize = true;
            this.checkBoxAddGrandTotals.Location = new System.Drawing.Point(3, 204);
            this.checkBoxAddGrandTotals.Name = "checkBoxAddGrandTotals";
            this.checkBoxAddGrandTotals.Size = new System.Drawing.Size(109, 17);
            this.checkBoxAddGrandTotals.TabIndex = 204;
            this.checkBoxAddGrandTotals.Text = "Add Grand Totals";
            this.checkBoxAddGrandTotals.UseVisualStyleBackColor = true;
            this.checkBoxAddGrandTotals.CheckedChanged += new System.EventHandler(this.checkBoxAddGrandTotals_CheckedChanged);
            // 
            // groupBoxLegendBlockData
            // 
            this.groupBoxLegendBlockData.AutoSize = true;
            this.groupBoxLegendBlockData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxLegendBlockData.Controls.Add(this.tableLayoutPanel2);
            this.groupBoxLegendBlockData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxLegendBlockData.Location = new System.Drawing.Point(3, 3);
            this.groupBoxLegendBlockData.Name = "groupBoxLegendBlockData";
            this.groupBoxLegendBlockData.Padding = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.groupBoxLegendBlockData.Size = new System.Drawing.Size(184, 172);
            this.groupBoxLegendBlockData.TabIndex = 204;
            this.groupBoxLegendBlockData.TabStop = false;
            this.groupBoxLegendBlockData.Text = "Legend Block Data";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.comboBoxLegenComponentViews, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxCategories, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelLegenComponentViews, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelCategory, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxElementTypes, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelElementTypes, 0, 2);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 17);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(176, 136);
            this.tableLayoutPanel2.TabIndex = 205;
            // 
            // groupBoxLegendPageData
            // 
            this.groupBoxLegendPageData.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxLegendPageData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxLegendPageData.Location = new System.Drawing.Point(3, 227);
            this.groupBoxLegendPageData.Name = "groupBoxLegendPageData";
            this.groupBoxLegendPageData.Size = new System.Drawing.Size(184, 99);
            this.groupBoxLegendPageData.TabIndex = 204;
            this.groupBoxLegendPageData.TabStop = false;
            this.groupBoxLegendPageData.Text = "Legend Page\nData";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.textBoxRowsPerPage, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelNumberOfPagesValue, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelNumberOfRows, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelNumberOfRowsValue, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelNumberOfPages, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelRowsPerPage, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(130, 75);
            this.tableLayoutPanel1.TabIndex = 204;
            // 
            // textBoxRowsPerPage
            // 
            this.textBoxRowsPerPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxRowsPerPage.Location = new System.Drawing.Point(92, 53);
            this.textBoxRowsPerPage.Name = "textBoxRowsPerPage";
            this.textBoxRowsPerPage.Size = new System.Drawing.Size(35, 20);
            this.textBoxRowsPerPage.TabIndex = 203;
            this.textBoxRowsPerPage.TextChanged += new System.EventHandler(this.textBoxRowsPerPage_TextChanged);
            // 
            // labelNumberOfPagesValue
            // 
            this.labelNumberOfPagesValue.AutoSize = true;
            this.labelNumberOfPagesValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNumberOfPagesValue.Location = new System.Drawing.Point(92, 25);
            this.labelNumberOfPagesValue.Name = "labelNumberOfPagesValue";
            this.labelNumberOfPagesValue.Size = new System.Drawing.Size(35, 25);
            this.labelNumberOfPagesValue.TabIndex = 202;
            this.labelNumberOfPagesValue.Text = "N/A";
            this.labelNumberOfPagesValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNumberOfRows
            // 
            this.labelNumberOfRows.AutoSize = true;
            this.labelNumberOfRows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNumberOfRows.Location = new System.Drawing.Point(0, 0);
            this.labelNumberOfRows.Margin = new System.Windows.Forms.Padding(0);
            this.labelNumberOfRows.Name = "labelNumberOfRows";
            this.labelNumberOfRows.Size = new System.Drawing.Size(89, 25);
            this.labelNumberOfRows.TabIndex = 202;
            this.labelNumberOfRows.Text = "Number of Rows";
            this.labelNumberOfRows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNumberOfRowsValue
            // 
            this.labelNumberOfRowsValue.AutoSize = true;
            this.labelNumberOfRowsValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNumberOfRowsValue.Location = new System.Drawing.Point(92, 0);
            this.labelNumberOfRowsValue.Name = "labelNumberOfRowsValue";
            this.labelNumberOfRowsValue.Size = new System.Drawing.Size(35, 25);
            this.labelNumberOfRowsValue.TabIndex = 202;
            this.labelNumberOfRowsValue.Text = "N/A";
            this.labelNumberOfRowsValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNumberOfPages
            // 
            this.labelNumberOfPages.AutoSize = true;
            this.labelNumberOfPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNumberOfPages.Location = new System.Drawing.Point(0, 25);
            this.labelNumberOfPages.Margin = new System.Windows.Forms.Padding(0);
            this.labelNumberOfPages.Name = "labelNumberOfPages";
            this.labelNumberOfPages.Size = new System.Drawing.Size(89, 25);
            this.labelNumberOfPages.TabIndex = 202;
            this.labelNumberOfPages.Text = "Number of Pages";
            this.labelNumberOfPages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRowsPerPage
            // 
            this.labelRowsPerPage.AutoSize = true;
            this.labelRowsPerPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRowsPerPage.Location = new System.Drawing.Point(0, 50);
            this.labelRowsPerPage.Margin = new System.Windows.Forms.Padding(0);
            this.labelRowsPerPage.Name = "labelRowsPerPage";
            this.labelRowsPerPage.Size = new System.Drawing.Size(89, 25);
            this.labelRowsPerPage.TabIndex = 202;
            this.labelRowsPerPage.Text = "Rows per Page";
            this.labelRowsPerPage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.ColumnCount = 1;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.Controls.Add(this.checkBoxAddRowNumber, 0, 1);
            this.tableLayoutMain.Controls.Add(this.groupBoxLegendBlockData, 0, 0);
            this.tableLayoutMain.Controls.Add(this.buttonPickRows, 0, 5);
            this.tableLayoutMain.Controls.Add(this.checkBoxAddGrandTotals, 0, 2);
            this.tableLayoutMain.Controls.Add(this.buttonPickColumns, 0, 4);
            this.tableLayoutMain.Controls.Add(this.groupBoxLegendPageData, 0, 3);
            this.tableLayoutMain.Location = new System.Drawing.Point(6, 3);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 6;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(190, 387);
            this.tableLayoutMain.TabIndex = 204;
            // 
            // LegendControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutMain);
            this.Name = "LegendControl";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.Size = new System.Drawing.Size(202, 393);
            this.groupBoxLegendBlockData.ResumeLayout(false);
            this.groupBoxLegendBlockData.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBoxLegendPageData.ResumeLayout(false);
            this.groupBoxLegendPageData.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IContainer components;
        /// <summary>
        /// Its Tag is read in buttonPickColumns_Click: null starts picking, and Destroy deletes the
        /// columns.
        /// </summary>
        public Button buttonPickColumns;
        public TextBox textBoxRowsPerPage;
        /// <summary>
        /// Its Tag is read in buttonPickRows_Click in the same way as the columns button.
        /// </summary>
        public Button buttonPickRows;
        /// <summary>
        /// Bound to the categories table, with "Id" as the value and "Name" as the text. Its
        /// selection drives the type list.
        /// </summary>
        public ComboBox comboBoxCategories;
        public CheckBox checkBoxAddRowNumber;
        /// <summary>
        /// Its items are DataRowView rows from the table's DefaultView, and Init matches them by
        /// the "Name" column.
        /// </summary>
        protected ComboBox comboBoxElementTypes;
        private Label labelCategory;
        private Label labelElementTypes;
        /// <summary>
        /// Disabled by Init when the start block has more than one component.
        /// </summary>
        protected ComboBox comboBoxLegenComponentViews;
        private Label labelLegenComponentViews;
        private Label labelRowsPerPage;
        private Label labelNumberOfRows;
        public Label labelNumberOfRowsValue;
        private GroupBox groupBoxLegendBlockData;
        /// <summary>
        /// Written by SetPageCount. It shows N/A until that runs successfully.
        /// </summary>
        public Label labelNumberOfPagesValue;
        private Label labelNumberOfPages;
        private GroupBox groupBoxLegendPageData;
        private TableLayoutPanel tableLayoutPanel1;
        public CheckBox checkBoxAddGrandTotals;
        private TableLayoutPanel tableLayoutMain;
        private TableLayoutPanel tableLayoutPanel2;
    }
}
