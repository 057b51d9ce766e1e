using System;
using System.Linq;
using System.Windows.Forms;

namespace TalroRo.Tests;

/// <summary>
/// Acts once on the first shown form that matches, from the modal loop that shows it.
/// </summary>
static class ModalForms
{
    public static void WhenShown(Func<Form, bool> match, Action<Form> act)
    {
        EventHandler idle = null;
        idle = (s, e) =>
        {
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
            if (form == null) return;
            Application.Idle -= idle;
            act(form);
        };
        Application.Idle += idle;
    }
}
