// Stand-in for Autodesk.Revit.DB transactions and failure handling of the Revit API (stubs/RevitAPI):
// Transaction (restartable after Commit) and TransactionGroup over the document's undo journal, and the
// failures preprocessor called at Commit with the failures pending.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Transaction : IDisposable
    {
        readonly Document _doc;
        FailureHandlingOptions _options = new FailureHandlingOptions();
        TransactionStatus _status = TransactionStatus.Uninitialized;
        int _mark;

        public Transaction(Document document) : this(document, null) { }
        public Transaction(Document document, string name) { _doc = document ?? throw new ArgumentNullException(nameof(document)); Name = name; }

        public string Name { get; private set; }
        public bool HasEnded() => _status == TransactionStatus.Committed || _status == TransactionStatus.RolledBack;

        public TransactionStatus Start() => Start(Name);

        public TransactionStatus Start(string name)
        {
            if (_status == TransactionStatus.Started) throw new InvalidOperationException("The transaction has already been started.");
            if (_doc.OpenTransaction != null) throw new InvalidOperationException("Another transaction is already open in the document.");
            if (string.IsNullOrEmpty(name)) throw new InvalidOperationException("The transaction has no name.");
            Name = name;
            _doc.OpenTransaction = this;
            _doc.PendingFailures.Clear();
            _mark = _doc.UndoJournal.Count;
            return _status = TransactionStatus.Started;
        }

        public TransactionStatus Commit()
        {
            if (_status != TransactionStatus.Started) throw new InvalidOperationException("The transaction has not been started.");
            FailureProcessingResult result = FailureProcessingResult.Continue;
            List<FailureMessageAccessor> failures = _doc.PendingFailures.ToList();
            if (failures.Count > 0)
            {
                var accessor = new FailuresAccessor(failures);
                IFailuresPreprocessor pre = _options.Preprocessor;
                if (pre != null) result = pre.PreprocessFailures(accessor);
                if (accessor.Remaining.Any(f => f.GetSeverity() != FailureSeverity.Warning)) result = FailureProcessingResult.ProceedWithRollBack;
            }
            if (result == FailureProcessingResult.ProceedWithRollBack) return RollBack();
            End();
            return _status = TransactionStatus.Committed;
        }

        public TransactionStatus RollBack()
        {
            if (_status != TransactionStatus.Started) throw new InvalidOperationException("The transaction has not been started.");
            _doc.UndoTo(_mark);
            End();
            return _status = TransactionStatus.RolledBack;
        }

        void End()
        {
            _doc.OpenTransaction = null;
            _doc.PendingFailures.Clear();
            if (_doc.OpenGroups == 0) _doc.UndoJournal.Clear();
        }

        public FailureHandlingOptions GetFailureHandlingOptions() => _options.Copy();
        public void SetFailureHandlingOptions(FailureHandlingOptions options) { _options = options.Copy(); }

        public void Dispose()
        {
            if (_status == TransactionStatus.Started) RollBack();
        }
    }

    public class TransactionGroup : IDisposable
    {
        readonly Document _doc;
        TransactionStatus _status = TransactionStatus.Uninitialized;
        int _mark;

        public TransactionGroup(Document document, string name) { _doc = document; Name = name; }

        public string Name { get; private set; }

        public TransactionStatus Start() => Start(Name);

        public TransactionStatus Start(string name)
        {
            if (_status == TransactionStatus.Started) throw new InvalidOperationException("The group has already been started.");
            if (_doc.OpenTransaction != null) throw new InvalidOperationException("A transaction group cannot start inside an open transaction.");
            Name = name;
            _doc.OpenGroups++;
            _mark = _doc.UndoJournal.Count;
            return _status = TransactionStatus.Started;
        }

        /// <summary>
        /// This only closes the group and keeps its changes, whereas Revit also merges the group's
        /// transactions into one undo record.
        /// </summary>
        public TransactionStatus Assimilate() => End(TransactionStatus.Committed);

        public TransactionStatus RollBack()
        {
            if (_status == TransactionStatus.Started && _doc.OpenTransaction == null) _doc.UndoTo(_mark);
            return End(TransactionStatus.RolledBack);
        }

        TransactionStatus End(TransactionStatus status)
        {
            if (_status != TransactionStatus.Started) throw new InvalidOperationException("The group has not been started.");
            if (_doc.OpenTransaction != null) throw new InvalidOperationException("A transaction is still open in the group.");
            _doc.OpenGroups--;
            if (_doc.OpenGroups == 0) _doc.UndoJournal.Clear();
            return _status = status;
        }

        public void Dispose() { if (_status == TransactionStatus.Started) RollBack(); }
    }

    public class FailureHandlingOptions
    {
        internal IFailuresPreprocessor Preprocessor;
        internal FailureHandlingOptions() { }

        public FailureHandlingOptions SetFailuresPreprocessor(IFailuresPreprocessor preprocessor) { Preprocessor = preprocessor; return this; }
        /// <summary>
        /// The flag is ignored here, whereas in Revit it decides whether failures are cleared after
        /// a rollback.
        /// </summary>
        public FailureHandlingOptions SetClearAfterRollback(bool clearAfterRollback) { return this; }
        internal FailureHandlingOptions Copy() => (FailureHandlingOptions)MemberwiseClone();
    }

    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }

    public class FailuresAccessor
    {
        internal readonly List<FailureMessageAccessor> Remaining;
        internal FailuresAccessor(List<FailureMessageAccessor> failures) { Remaining = failures.ToList(); }

        public IList<FailureMessageAccessor> GetFailureMessages() => Remaining.ToList();

        public void DeleteWarning(FailureMessageAccessor failure)
        {
            if (failure.GetSeverity() != FailureSeverity.Warning) throw new InvalidOperationException("The failure is not a warning.");
            Remaining.Remove(failure);
        }
    }

    public class FailureMessageAccessor
    {
        readonly string _description;
        readonly FailureSeverity _severity;
        /// <summary>
        /// Each message gets a fresh id compared by reference, so it never equals a BuiltInFailures
        /// id; Revit's ids identify the kind of failure by GUID.
        /// </summary>
        readonly FailureDefinitionId _id = new FailureDefinitionId();
        internal FailureMessageAccessor(string description, FailureSeverity severity) { _description = description; _severity = severity; }

        public FailureDefinitionId GetFailureDefinitionId() => _id;
        public string GetDescriptionText() => _description;
        public FailureSeverity GetSeverity() => _severity;
    }

    /// <summary>Identifies a kind of failure (never named by the add-in).</summary>
    public class FailureDefinitionId
    {
        internal FailureDefinitionId() { }
    }
}
