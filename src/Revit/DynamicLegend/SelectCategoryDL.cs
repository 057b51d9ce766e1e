using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using TalroRo.Revit.Extentions.Common.Controls;

#nullable disable
namespace TalroRo.Revit.DynamicLegend;

/// <summary>
/// A dialog listing the document's categories with checkboxes; those in the given table (Id, Name) are
/// checked. Without multiSelect, checking one category unchecks the others.
/// </summary>
internal class SelectCategoryDL : Form
{
  private readonly Document _document;
  public CheckedListBox checkedListBoxCategories = new CheckedListBox { Name = "checkedListBoxCategories", Dock = DockStyle.Fill, CheckOnClick = true };

  public SelectCategoryDL(Document document, DataTable selected, bool multiSelect)
  {
    _document = document;
    Name = "SelectCategoryDL";
    Text = "Select Categories";
    var chosen = selected?.Rows.Cast<DataRow>().Select(r => (long)r["Id"]).ToList() ?? new List<long>();
    foreach (Category category in document.Categories.OrderBy(c => c.Name))
      checkedListBoxCategories.Items.Add(category, chosen.Contains(category.Id.Value));
    if (!multiSelect)
      checkedListBoxCategories.ItemCheck += (sender, e) =>
      {
        if (e.NewValue == CheckState.Checked)
          foreach (int i in checkedListBoxCategories.CheckedIndices.Cast<int>().Where(i => i != e.Index).ToList())
            checkedListBoxCategories.SetItemChecked(i, false);
      };
    var ok = new Button { Name = "buttonOK", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
    Controls.Add(checkedListBoxCategories);
    Controls.Add(ok);
    AcceptButton = ok;
    Ac.Mui.Localization.SetControlsText(this);
  }

  public Dictionary<ElementId, Category> GetSelectedCategories()
  {
    return checkedListBoxCategories.CheckedItems.Cast<Category>().ToDictionary(c => c.Id);
  }

  public List<ElementInfoCS> GetSelectedCategoriesElements()
  {
    return GetCategoryElements(_document, GetSelectedCategories().Keys);
  }

  /// <summary>
  /// The model elements (neither types, families nor elements owned by a view) of the categories.
  /// </summary>
  public static List<ElementInfoCS> GetCategoryElements(Document document, IEnumerable<ElementId> categoryIds)
  {
    var ids = new HashSet<ElementId>(categoryIds);
    return new FilteredElementCollector(document).OfClass(typeof(Element))
      .Where(e => !(e is ElementType) && !(e is Family) && e.OwnerViewId == ElementId.InvalidElementId && e.Category != null && ids.Contains(e.Category.Id))
      .Select(e => new ElementInfoCS(e)).ToList();
  }
}
