// Stand-in for the host program's transactions (Autodesk.Revit.DB): a transaction keeps a copy of the
// document's elements from its start, so that rolling it back puts them back. A sub-transaction starts
// only inside an open transaction.
using System;

namespace Autodesk.Revit.DB
{
    public enum TransactionStatus { Uninitialized, Started, RolledBack, Committed, Error }

    public class SubTransaction : IDisposable
    {
        protected readonly Document Document;
        private System.Collections.Generic.SortedDictionary<long, Element> _snapshot;
        private TransactionStatus _status = TransactionStatus.Uninitialized;

        public SubTransaction(Document document) { Document = document; }

        public virtual TransactionStatus Start()
        {
            if (Document.OpenTransaction == null)
                return _status = TransactionStatus.Error;
            _snapshot = Document.Snapshot();
            return _status = TransactionStatus.Started;
        }

        public virtual TransactionStatus Commit() => _status = _status == TransactionStatus.Started ? TransactionStatus.Committed : TransactionStatus.Error;

        public virtual TransactionStatus RollBack()
        {
            if (_status != TransactionStatus.Started)
                return _status = TransactionStatus.Error;
            Document.Restore(_snapshot);
            return _status = TransactionStatus.RolledBack;
        }

        public TransactionStatus GetStatus() => _status;

        public void Dispose()
        {
            if (_status == TransactionStatus.Started)
                RollBack();
        }
    }

    public class Transaction : SubTransaction
    {
        public Transaction(Document document, string name) : base(document) { }

        public override TransactionStatus Start()
        {
            if (Document.OpenTransaction != null)
                throw new InvalidOperationException("A transaction is already open on the document.");
            Document.OpenTransaction = this;
            return base.Start();
        }

        public override TransactionStatus Commit()
        {
            Document.OpenTransaction = null;
            return base.Commit();
        }

        public override TransactionStatus RollBack()
        {
            Document.OpenTransaction = null;
            return base.RollBack();
        }
    }
}
