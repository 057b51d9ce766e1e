using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;
using System.Windows;
namespace TalroRo.Revit.Extentions.Forms;

public class CantReplaceWarningSwallower : IFailuresPreprocessor
{
    /// <summary>
    /// The first message that meets either test decides; later ones are not examined.
    /// </summary>
    public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
    {
        IList<FailureMessageAccessor> failureMessageAccessors = failuresAccessor.GetFailureMessages();

        // iterate through failure messages
        foreach (FailureMessageAccessor failureMessageAccessor in failureMessageAccessors)
        {
            // if the failure can not be resolved - roll everything back
            if (failuresAccessor.GetAttemptedResolutionTypes(failureMessageAccessor).Count >= 3)
            {
                TaskDialog.Show("Error", "Cannot resolve failures - transaction will be rolled back.");
                return FailureProcessingResult.ProceedWithRollBack;
            }

            // if the family type can not be made - roll everything back
            FailureDefinitionId failureDefinitionId = failureMessageAccessor.GetFailureDefinitionId();
            // Checked after the retry count, so a type failure already retried three times still
            // shows the dialog.
            if (failureDefinitionId == BuiltInFailures.FamilyFailures.CannotMakeTypeCB)
            {
                // Rolls back silently, unlike the retry case.
                return FailureProcessingResult.ProceedWithRollBack;
            }
        }
        // Reached when no message forced a rollback, including when there are no messages.
        return FailureProcessingResult.Continue;
    }
}
