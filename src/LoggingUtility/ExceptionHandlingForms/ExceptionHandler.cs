using System;
using System.Windows.Forms;

namespace TalroRo.LoggingUtility.ExceptionHandlingForms;

public static class ExceptionHandler
{
    /// <summary>
    /// Shows the exception's message and details in a dialog.
    /// </summary>
    public static void Show(Exception exception)
    {
        MessageBox.Show(exception.Message + Environment.NewLine + Environment.NewLine + exception, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}
