// Stand-in for the host program's failure-processing API (Autodesk.Revit.DB): the failures that a
// transaction meets, handed to a preprocessor before the host resolves them.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public enum FailureProcessingResult { Continue, ProceedWithCommit, ProceedWithRollBack, WaitForUserInput }

    public enum FailureResolutionType { Invalid, Default, DeleteElements, FixElements, DetachElements, SetValue, SaveDocument }

    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }

    public class FailureDefinitionId : IEquatable<FailureDefinitionId>
    {
        public FailureDefinitionId(Guid guid) { Guid = guid; }
        public Guid Guid { get; }
        public bool Equals(FailureDefinitionId other) => other is not null && other.Guid == Guid;
        public override bool Equals(object obj) => Equals(obj as FailureDefinitionId);
        public override int GetHashCode() => Guid.GetHashCode();
        public static bool operator ==(FailureDefinitionId a, FailureDefinitionId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(FailureDefinitionId a, FailureDefinitionId b) => !(a == b);
    }

    public static class BuiltInFailures
    {
        public static class FamilyFailures
        {
            public static readonly FailureDefinitionId CannotMakeTypeCB = new FailureDefinitionId(new Guid("5a1c6f0e-2b3d-4e8f-9a0b-1c2d3e4f5a6b"));
        }
    }

    public class FailureMessageAccessor
    {
        private readonly FailureDefinitionId _id;

        /// <summary>A failure of the given definition, with the resolutions that the host has already tried on it.</summary>
        public FailureMessageAccessor(FailureDefinitionId id, params FailureResolutionType[] attemptedResolutions)
        {
            _id = id;
            AttemptedResolutions = new List<FailureResolutionType>(attemptedResolutions);
        }

        internal IList<FailureResolutionType> AttemptedResolutions { get; }
        public FailureDefinitionId GetFailureDefinitionId() => _id;
    }

    public class FailuresAccessor
    {
        private readonly IList<FailureMessageAccessor> _messages;

        public FailuresAccessor(IList<FailureMessageAccessor> messages)
        {
            _messages = messages;
        }

        public IList<FailureMessageAccessor> GetFailureMessages() => _messages;
        public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor failure) => failure.AttemptedResolutions;
    }
}
