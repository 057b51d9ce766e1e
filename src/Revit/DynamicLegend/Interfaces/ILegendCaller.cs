using System.Windows.Forms;

namespace TalroRo.Revit.DynamicLegend.Interfaces
{
    /// <summary>
    /// The dialog that works on a legend: it gives the legend the grid whose rows the legend places.
    /// </summary>
    internal interface ILegendCaller
    {
        DataGridView GetDataGridView();
    }
}
