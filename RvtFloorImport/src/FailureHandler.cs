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
        /// <summary>
        /// Warnings are deleted so the change can commit; an empty list leaves both properties as
        /// they were and continues.
        /// </summary>
        public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
        {
            var messages = failuresAccessor.GetFailureMessages();
            foreach (FailureMessageAccessor item in messages)
            {
                var id = item.GetFailureDefinitionId();
                try {
                    // Overwritten per message, so only the last one read is kept.
                    ErrorMessage = item.GetDescriptionText();
                }
                catch
                {
                    ErrorMessage = "Unknown Error";
                
                }
                try
                {
                    var level = item.GetSeverity();
                    ErrorSeverity = level.ToString();
                    if (level == FailureSeverity.Warning)
                    {
                        failuresAccessor.DeleteWarning(item);
                    }
                    else
                    {
                        // Any non-warning ends the pass at once with a rollback, so messages after
                        // it are neither read nor deleted, and the two properties describe that
                        // failure.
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
