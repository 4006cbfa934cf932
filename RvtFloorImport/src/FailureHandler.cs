/*
 * Screens the failures Revit raises when a transaction commits: it deletes warnings so the commit
 * goes on, and stops at the first non-warning failure to ask for a rollback, leaving that
 * failure's text and severity in the two properties.
 */
using Autodesk.Revit.DB;

namespace RvtFloorImport
{
    public class FailureHandler : IFailuresPreprocessor
    {
        public string ErrorMessage { get; set; }
        public string ErrorSeverity { get; set; }
        public FailureHandler()
        {
            ErrorMessage = "";
            ErrorSeverity = "";

        }
        public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
        {
            var messages = failuresAccessor.GetFailureMessages();
            // Each pass overwrites both properties, so after Continue they hold the last warning
            // seen; with no failures they keep the constructor's values.
            foreach (FailureMessageAccessor failure in messages)
            {
                try {
                    ErrorMessage = failure.GetDescriptionText();
                }
                catch
                {
                    ErrorMessage = "Unknown Error";
                
                }
                try
                {
                    var severity = failure.GetSeverity();
                    ErrorSeverity = severity.ToString();
                    if (severity == FailureSeverity.Warning)
                    {
                        failuresAccessor.DeleteWarning(failure);
                    }
                    else
                    {
                        // Returning here leaves any later messages unexamined.
                        return FailureProcessingResult.ProceedWithRollBack;
                    }
                }
                catch
                { }
            }
            return FailureProcessingResult.Continue;
        }
    }
}
